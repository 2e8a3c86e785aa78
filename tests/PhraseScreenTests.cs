/*
 * Exercises a category's phrase screen: listing and sorting, search, the add and edit dialog,
 * copying, the WhatsApp and share buttons, and what back does to the interstitial. Each test seeds
 * phrases straight into the SQL database and opens a category from the main list. It then drives
 * the screen with device actions and checks the screen text and the stored rows. Main-list row 0
 * shows category 1, and row 1 saves into category 2.
 */
using System;
using System.Linq;
using Xunit;

namespace halatkalemat.Tests
{
    public class PhraseScreenTests : DeviceTest
    {
        /// <summary>
        /// Inserts one phrase dated hoursAgo back and returns the id it has after Insert_item,
        /// which the later lookups use.
        /// </summary>
        static int Seed(string item, int category, int hoursAgo = 0, bool copied = false)
        {
            var phrase = new SQLDB.Halat { item = item, id_cat = category, lastupdt = DateTime.Now.AddHours(-hoursAgo), copied = copied };
            new SQLDB().Insert_item(phrase);
            return phrase.id;
        }

        static SQLDB.Halat Phrase(int id) => new SQLDB().GetHalat_id(id);

        /// <summary>
        /// Checks that each item's quoted text appears before the next one on the screen. An item
        /// missing from the screen has index -1 and so counts as first.
        /// </summary>
        void AssertOrder(params string[] items)
        {
            for (int i = 1; i < items.Length; i++)
                Assert.True(Screen.IndexOf("\"" + items[i - 1] + "\"") < Screen.IndexOf("\"" + items[i] + "\""), Screen);
        }

        [Fact]
        public void ListsTheCategoryNewestFirstAndSortsByCopied()
        {
            // Three phrases in category 1, dated two hours, one hour and zero hours back, plus one
            // in category 2 that must not be listed.
            Seed("old", 1, 2, copied: true);
            Seed("mid", 1, 1);
            new SQLDB().Insert_item(new SQLDB.Halat { item = "newest", id_cat = 1, lastupdt = DateTime.Now, isnew = true });
            Seed("elsewhere", 2);

            Do("item mainlist 0");
            Assert.Contains("accountlist: 3 rows", Screen);
            AssertOrder("newest", "mid", "old");
            Assert.Contains("labelitem1=\"newest\" labelnew=\"جديد\" (red)", Screen);
            Assert.Contains("labelitem1=\"old\" (green)", Screen);

            // Spinner choice 1 puts copied phrases first; tapping rbtasc then flips that order and
            // clears rbtdesc.
            Do("pick spinner1 1");
            AssertOrder("old", "mid");
            AssertOrder("old", "newest");
            Do("tap rbtasc");
            Assert.Contains("rbtdesc: ( )", Screen);
            AssertOrder("mid", "old");
            AssertOrder("newest", "old");
        }

        [Fact]
        public void SearchKeepsThisCategorysMatchesAndEmptyTextShowsAll()
        {
            Seed("hello world", 1);
            Seed("goodbye", 1);
            Seed("hello there", 2);
            Do("item mainlist 0");
            // The search box stays hidden until imgvber is tapped, which also shows the keyboard.
            Assert.DoesNotContain("txtsersh", Screen);

            Do("tap imgvber");
            Assert.Contains("txtsersh: \"\"", Screen);
            Assert.Contains("linearLayout3", Screen);
            Assert.DoesNotContain("settingid", Screen);
            Assert.Contains("* keyboard shown", Screen);

            // "hello" matches only this category's phrase, not the one in category 2; clearing the
            // text brings back both category-1 rows.
            Do("type txtsersh hello");
            Assert.Contains("accountlist: 1 rows", Screen);
            Assert.Contains("\"hello world\"", Screen);

            Do("type txtsersh");
            Assert.Contains("accountlist: 2 rows", Screen);
        }

        [Fact]
        public void AddSavesTextIntoThisCategoryAndRefusesBlankText()
        {
            Do("item mainlist 1");
            Do("tap fab");
            Assert.Contains("+ dialog", Screen);
            Assert.Contains("spinner1: < مساء الخير >", Screen);

            // Spaces alone count as blank: the dialog stays open and no toast appears.
            Do("type txtaccountname    ");
            Do("tap btnsavelist");
            Assert.Contains("+ dialog", Screen);
            Assert.DoesNotContain("toast", Screen);

            Do("type txtaccountname a new phrase");
            Do("tap btnsavelist");
            Assert.Contains("* toast: تمت الاضافة  بنجاح", Screen);
            Assert.DoesNotContain("+ dialog", Screen);
            Assert.Contains("labelitem1=\"a new phrase\" labelnew=", Screen);
            // The new phrase is the only row and went into category 2, the category of main-list
            // row 1.
            Assert.Equal(2, new SQLite.SQLiteConnection(SQLDB.dbPath).Table<SQLDB.Halat>().Single().id_cat);

            Do("tap fab");
            Do("type txtaccountname x");
            Do("tap btncancelrec");
            Assert.Contains("* keyboard hidden", Screen);
            Assert.DoesNotContain("+ dialog", Screen);
        }

        [Fact]
        public void EditWritesTextCategoryAndTimeAndRefusesEmptyText()
        {
            // Dated five hours back so the new edit time can be told apart from it.
            int id = Seed("first", 1, 5);
            Do("item mainlist 0");
            Do("row accountlist 0 buttonedit");
            Assert.Contains("labeltype: \"تعديل العبارة\"", Screen);
            Assert.Contains("txtaccountname: \"first\"", Screen);
            Assert.Contains("spinner1: < صباح الخير >", Screen);

            Do("type txtaccountname");
            Do("tap btnsavelist");
            Assert.Contains("* toast:  يجب ادخال النص", Screen);
            Assert.Equal("first", Phrase(id).item);

            Do("type txtaccountname moved");
            // Spinner choice 2 is category 3, so the phrase leaves category 1 and the list shows
            // no rows.
            Do("pick spinner1 2");
            Do("tap btnsavelist");
            Assert.Contains("* toast: تم التعديل  بنجاح", Screen);
            Assert.Contains("accountlist: 0 rows", Screen);
            var phrase = Phrase(id);
            Assert.Equal(("moved", 3), (phrase.item, phrase.id_cat));
            Assert.True(DateTime.Now - phrase.lastupdt < TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void TappingARowCopiesIt()
        {
            int id = Seed("copy me", 1);
            Do("item mainlist 0");
            Do("item accountlist 0");
            Assert.Contains("* clipboard: copy me", Screen);
            Assert.Contains("* toast: تم النسخ", Screen);
            Assert.True(Phrase(id).copied);
        }

        [Fact]
        public void WhatsAppOpensTheFirstInstalledVariant()
        {
            int id = Seed("hi", 1);
            Do("item mainlist 0");
            Do("row accountlist 0 buttonwhatsapp");
            // With no WhatsApp variant installed no intent starts, yet the phrase is still marked
            // copied.
            Assert.DoesNotContain("intent started", Screen);
            Assert.True(Phrase(id).copied);

            // com.ob2whatsapp is chosen though DEVICE_APPS lists it second, so the app's own order
            // of variants decides; the phrase goes into the link's text parameter.
            Environment.SetEnvironmentVariable("DEVICE_APPS", "com.ob3whatsapp,com.ob2whatsapp");
            Do("row accountlist 0 buttonwhatsapp");
            Assert.Contains("* intent started: action=android.intent.action.VIEW package=com.ob2whatsapp data=https://api.whatsapp.com/send?phone=&text=hi", Screen);
        }

        [Fact]
        public void ShareStartsAChooserForThePhrase()
        {
            int id = Seed("share me", 1);
            Do("item mainlist 0");
            Do("row accountlist 0 buttonshare");
            Assert.Contains("* intent started: action=android.intent.action.CHOOSER for [action=android.intent.action.SEND type=text/plain text=share me]", Screen);
            Assert.True(Phrase(id).copied);
        }

        [Fact]
        public void BackDropsTheInterstitialAndReturnsToTheCategories()
        {
            Do("item mainlist 0");
            // Opening a category leaves a loaded interstitial in the static field, and back clears
            // it.
            Assert.NotNull(MainActivity.interstitialAd);
            Do("back");
            Assert.Null(MainActivity.interstitialAd);
            Assert.StartsWith("== MainActivity ==", Screen);
        }
    }
}
