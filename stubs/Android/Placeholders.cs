// Stand-ins for Mono.Android, AndroidX, Material and Firebase namespaces that the app's using lines
// name but whose members it never calls: one type each, so that those lines compile.
namespace Android { public static class Manifest { } }
namespace Android.Database { public static class DatabaseUtils { } }
namespace Android.Database.Sqlite { public static class SQLiteDatabase { } }
namespace Android.Util { public static class Log { } }
namespace Android.Icu.Text { public static class Transliterator { } public static class ListFormatter { } }
namespace Android.Icu.Number { public static class NumberFormatter { } }
namespace Android.Icu.Util { public static class ULocale { } }
namespace Android.Graphics { public static class ImageDecoder { } }
namespace Android.Graphics.Drawables { public static class Drawable { } }
namespace Android.Graphics.Text { public static class LineBreaker { } }
namespace Android.Provider { public static class ContactsContract { } }
namespace Android.Telephony { public static class CarrierConfigManager { } }
namespace Android.Net.Wifi { public static class WifiManager { } }
namespace Android.Webkit { public static class URLUtil { } }
namespace Android.Speech.Tts { public static class TextToSpeech { } }
namespace Android.Media { public static class MediaPlayer { } }
namespace Java.Net { public static class URLEncoder { } }
namespace Java.Util { public static class UUID { } }
namespace AndroidX.AppCompat.Widget { public static class TooltipCompat { } }
namespace Google.Android.Material.Search { public static class SearchBar { } }
namespace Google.Android.Material.Tabs { public static class TabLayout { } }
namespace Firebase.Messaging { public static class FirebaseMessaging { } }
