/*
 * Shows the phrases stored in the Halat table for one category, whose id arrives in the starting
 * intent, and lets the user sort, search, add, edit, copy and share them. OnCreate wires the
 * views, then load_data queries SQLite into a list of TableAccounts rows that HomeScreenAdapter
 * renders. Each row carries edit, WhatsApp and share buttons. Every copy or send path sets the
 * row's copied flag in the database; the adapter shows that flag as green text, and the usage sort
 * orders by it. Ad loading is gated on counters in the user setting row with id 1 and on fields of
 * MainActivity.strmainactivityRef, and OnStop updates those counters when ads were live as the
 * activity left the foreground.
 */
using Android.Content.Res;

using System.Collections.Generic;

using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Android.Text;
using AndroidX.ConstraintLayout.Widget;
using System.Threading;
using SQLite;
using Android.Provider;
using Java.Net;
using Java.Util;
using Android.Content;
using Android.Content.PM;
using Android.Icu.Text;
using Android;
using static Android.Graphics.ImageDecoder;
using Android.Views;
using Android.Webkit;
using static Android.Provider.ContactsContract;
using System;
using System.IO;
using Android.Views.InputMethods;
using Android.Graphics;
using System.Diagnostics;
using Firebase.Messaging;
using Google.Android.Material.Search;
using static Android.Icu.Text.ListFormatter;
using Android.Speech.Tts;
using Google.Android.Material.FloatingActionButton;
using Xamarin.Essentials;
using Clipboard = Xamarin.Essentials.Clipboard;
using Google.Android.Material.Tabs;

using static halatkalemat.ShowhalatActivity;
using static halatkalemat.SQLDB;
using System.Globalization;
using Android.Runtime;
using Android.Gms.Ads;
using Android.Gms.Ads.Interstitial;
using Android.Widget;
using Exception = System.Exception;
using Android.App;
using Android.OS;
using Path = System.IO.Path;
using File = Java.IO.File;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using static Android.Telephony.CarrierConfigManager;
using Android.Net.Wifi;
using System.Text;
using Android.Icu.Number;
using Android.Graphics.Drawables;
using Android.Icu.Util;
using Android.Media;
using Android.Graphics.Text;

namespace halatkalemat
{
    [Activity(Label = "ShowhalatActivity")]
    public class ShowhalatActivity : Activity
    {
        /// <summary>
        /// Connection opened when the instance is built. load_data, the search handler and
        /// FabOnClick each close it and open a fresh one on SQLDB.dbPath before reading, so it is
        /// reassigned many times rather than kept for the activity's lifetime.
        /// </summary>
        SQLite.SQLiteConnection db = new SQLite.SQLiteConnection(SQLDB.dbPath);

        string strresurce = "";
        private InterstitialAd interstitial;
        public static AdView adView;
        public static FrameLayout adContainerView;

        public static string fileName = "doc.pdf";
        /// <summary>
        /// acc_id and acc_name are scratch fields, overwritten for each row while a list is built.
        /// acc_mobile and acc_draft are never assigned in this class, so every row gets their empty
        /// strings.
        /// </summary>
        string acc_id = "";
        string acc_name = "";
        string acc_mobile = "";
        string acc_draft = "";
        private Android.Content.Res.Resources res;
        /// <summary>
        /// Set from the intent in OnCreate and shown as the screen title. It is static, so the
        /// title of the last opened instance is what remains.
        /// </summary>
        public static  string pagetitle="";
        /// <summary>
        /// Category id taken from the "mainboxno" intent extra. Every query here filters Halat by
        /// id_cat equal to it, and new phrases are inserted under it.
        /// </summary>
        private int mainboxno;
        private Catebox boxdetails;
        /// <summary>
        /// These static view and control fields are rebound by each OnCreate. The adapter and
        /// load_data reach them through these fields and through strShowhalatActivityRef.
        /// </summary>
        private static ListView listView1;
        private static Spinner spinner1static;
        private static RadioButton desc;
        private static RadioButton asc;
        /// <summary>
        /// Counts completed loads plus nonzero spinner selections. Zero means the first load has
        /// not happened yet, and the radio button handlers skip reloading until it is nonzero.
        /// </summary>
        public int stateload=0;
        /// <summary>
        /// Sort mode taken from spinner1static. Value 0 orders by lastupdt and value 1 by the
        /// copied flag; load_data reads it.
        /// </summary>
        private int selectedspiner_pos;
        public static Android.Content.Context mContext;
        public Android.Content.Context nContext;
        private int interclickcount = 0;

        /// <summary>
        /// Static handle to the live instance, reassigned in OnCreate. loadBanner uses it as the
        /// AdView context, and the edit dialog calls load_data through it.
        /// </summary>
        public static ShowhalatActivity strShowhalatActivityRef = new ShowhalatActivity();

        public string temp_acc_name;
        static HomeScreenAdapter adp;
        List<string> datalist = new List<string>();
        /// <summary>
        /// Rows currently bound to the list. OnListItemClick indexes it by position, so it must be
        /// the same list the current adapter was built from.
        /// </summary>
        private List<TableAccounts> tableaccounts;
        /// <summary>
        /// Nothing in this class assigns it, so it stays -1 and the button wiring in GetView runs
        /// for every position.
        /// </summary>
        static int old_position = -1;


        /// <summary>
        /// One list row. On this screen only acc_id, acc_name, isnew and iscopied vary. The other
        /// fields are filled with "0", zero, empty strings or the sendsms drawable.
        /// </summary>
        public class TableAccounts
        {
            public string acc_id;
            public string acc_sum;
            public string acc_name;
            public string acc_mobile;
            public string acc_maxmadioniah;
            public string acc_draft;
            public int selected;
            public decimal acc_openbal;
            public bool isnew;
            public bool iscopied;
            public int ImageResourceId;
            public TableAccounts(string acc_id, string acc_sum, string acc_name, string acc_mobile, string acc_maxmadioniah, string acc_draft, int ImageResourceId, int selected, decimal acc_openbal, bool isnew, bool iscopied)
            {
                this.acc_id = acc_id;
                this.acc_sum = acc_sum;
                this.acc_name = acc_name;
                this.acc_mobile = acc_mobile;
                this.acc_maxmadioniah = acc_maxmadioniah;
                this.acc_draft = acc_draft;
                this.ImageResourceId = ImageResourceId;
                this.selected = selected;
                this.acc_openbal = acc_openbal;
                this.isnew = isnew;
                this.iscopied = iscopied;
            }
        }

        /// <summary>
        /// Sets up the screen in a fixed order: layout and static reference first, then ad gating,
        /// banner, controls and handlers. The first load_data comes last because it needs
        /// listView1, desc and mainboxno to be assigned already.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                // Null is passed instead of savedInstanceState, so the base class restores no
                // saved state. The fragment keys are still removed from the bundle.
                base.OnCreate(null);
                if (savedInstanceState != null)
                {
                    savedInstanceState.Remove("android:support:fragments");
                    savedInstanceState.Remove("android:fragments");
                }
            }
            catch { }
            res = Resources;
            SetContentView(Resource.Layout.Showhalat);
            // Must be assigned before loadBanner, which builds its AdView with this reference as
            // context.
            ShowhalatActivity.strShowhalatActivityRef = this;
            adContainerView = FindViewById<FrameLayout>(Resource.Id.ad_view_container);

            SQLDB settingsdb = new SQLDB();

            // Setting row 1 holds the ad counters. It may be null, and the first condition below
            // checks for that before any field is read.
            var setting = settingsdb.Getusersetting_by_id(1);
            try
            {
                // An interstitial is requested only if all of these hold: ads_dir_created_before
                // is 0, adscounter is below 8, adscounttoday is below 5, interclickcount is below
                // 40, adsclickbackground is below 4, clickcount is below 15, and more than 15
                // seconds have passed since interlastclickdt. For example, an interclickcount of
                // 39 passes and 40 does not.
                if (MainActivity.strmainactivityRef.ads_dir_created_before == 0)
                {
                    if (MainActivity.strmainactivityRef.adscounter < 8)
                    {
                        if (setting!=null && setting.adscounttoday < 5 && setting.interclickcount < 40)
                        {
                            if (setting != null && setting.adsclickbackground < 4)
                            {
                                if (setting.clickcount < 15)
                                {
                                    if ((System.DateTime.Now - setting.interlastclickdt).TotalSeconds > 15)
                                    {
                                        string admobInterstitialId = res.GetString(Resource.String.adsidfull_INTER);
                                        var iAdRequest = new AdRequest.Builder().Build();
                                        // The callback receives the loaded ad. Load returns at
                                        // once and the result arrives later.
                                        var AdCallback = new InterstitialCallbackinherit();

                                        // Load the InterstitialAd with the Callback
                                        InterstitialAd.Load(this, admobInterstitialId, iAdRequest, AdCallback);
                                        try
                                        {
                                            MobileAds.Initialize(this);
                                            MainActivity.strmainactivityRef.SetGDPR();
                                            try
                                            {
                                                // Each request raises interclickcount by one and
                                                // stamps interlastclickdt, so opening the screen
                                                // again within 15 seconds skips loading.
                                                setting.interclickcount = setting.interclickcount + 1;
                                                setting.interlastclickdt = DateTime.Now;
                                                settingsdb.Updateusersetting(setting);
                                            }
                                            catch { }
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                    }
                }

                // Counted on every open that reaches this line, whether or not an ad was
                // requested. Once it reaches 8, the adscounter check above fails.
                MainActivity.strmainactivityRef.adscounter++;

            }
            catch (Exception ex) { }
            try
            {
                halatkalemat.common.common.Check_Dir_Path_AdsAsync(this);
            }
            catch { }
            // Passes the same flag checked above. A value of 0 shows the banner, and any other
            // value collapses its container.
            loadBanner(MainActivity.strmainactivityRef.ads_dir_created_before);

            FloatingActionButton fab = FindViewById<FloatingActionButton>(Resource.Id.fab);
            fab.Click += FabOnClick;
            listView1 = FindViewById<ListView>(Resource.Id.accountlist);
            asc = FindViewById<RadioButton>(Resource.Id.rbtasc);

            // Both radio buttons reload the list on change, but only after the first load. While
            // setup runs, stateload is still 0, so no extra query is made.
            asc.CheckedChange += (a, e) =>
            {
                if (stateload != 0)
                {
                    load_data();
                }
            };
            desc = FindViewById<RadioButton>(Resource.Id.rbtdesc);
            desc.CheckedChange += (a, e) =>
            {
                if (stateload != 0)
                {
                    load_data();
                }
            };
            spinner1static = FindViewById<Spinner>(Resource.Id.spinner1);
            List<string> sortways = new List<string>();
            // Entry order matters: index 0 sorts by newest and index 1 by usage, matching the
            // selectedspiner_pos branches in load_data.
            sortways.Add(" ترتيب حسب الأحدث ");
            sortways.Add(" ترتيب حسب الاستخدام ");

            ArrayAdapter<string> spinAdapter = new ArrayAdapter<string>(this, Resource.Layout.SpinerFont, sortways);
            spinner1static.Adapter = spinAdapter;
            spinner1static.ItemSelected += spinner_ItemSelected;
            listView1.LongClickable = true;
            listView1.ItemClick += OnListItemClick;
            listView1.ChoiceMode = ChoiceMode.Multiple;
            pagetitle= Intent.GetStringExtra("pagetitle");
            // The starting intent must carry "mainboxno" as a numeric string. int.Parse throws on
            // a missing or non-numeric value, and this line is outside any try.
            mainboxno =int.Parse( Intent.GetStringExtra("mainboxno"));
            TextView labeltitle = FindViewById<TextView>(Resource.Id.labelHomeScreen);
            labeltitle.Text = pagetitle;

            AutoCompleteTextView txtsersh = FindViewById<AutoCompleteTextView>(Resource.Id.txtsersh);
            LinearLayout searchlayout = FindViewById<LinearLayout>(Resource.Id.linearLayout3);
            LinearLayout settinglayout = FindViewById<LinearLayout>(Resource.Id.settingid);
            txtsersh.Visibility = ViewStates.Invisible;
            searchlayout.Visibility = ViewStates.Invisible;
            ImageView searchicon = FindViewById<ImageView>(Resource.Id.imgvber);

            // Opening search shrinks the settings row to a 1 by 50 layout and hides it, then shows
            // the search field and raises the keyboard.
            searchicon.Click += (a, e) =>
            {
                MainActivity.strmainactivityRef.showsershtxt = 1;
                txtsersh.Visibility = ViewStates.Visible;
                searchlayout.Visibility = ViewStates.Visible;
                LinearLayout.LayoutParams settinglayoutparams = new LinearLayout.LayoutParams(1, 50);
                settinglayout.LayoutParameters = settinglayoutparams;
                settinglayout.Visibility = ViewStates.Invisible;
                ShowKeyboard(txtsersh);

            };

            // Every keystroke rebuilds the list from a fresh connection. Nonempty text matches
            // item with LIKE, with the text wrapped in percent signs and passed as a parameter.
            // Clearing the box lists the whole category without the ORDER BY that load_data
            // applies. Errors are swallowed, which leaves the previous list in place.
            txtsersh.TextChanged += (a, e) =>
            {
                try
                {
                    if ((txtsersh.Text != null && txtsersh.Text != ""))
                    {
                        db.Close();
                        db = new SQLite.SQLiteConnection(SQLDB.dbPath);
                        Console.WriteLine("Reading data From Table");
                        tableaccounts = new List<TableAccounts>();
                        List<Halat> accountslist = db.Query<Halat>("SELECT * FROM Halat WHERE id_cat=? and item like ?", mainboxno, "%" + txtsersh.Text + "%");
                        adp = new HomeScreenAdapter(this, tableaccounts);
                        foreach (Halat c in accountslist)
                        {
                            acc_id = c.id.ToString();
                            acc_name = c.item;
                            tableaccounts.Add(new TableAccounts(acc_id, "0", acc_name, acc_mobile, "0", acc_draft, Resource.Drawable.sendsms, 0, decimal.Zero, c.isnew, c.copied));
                        }
                        adp = new HomeScreenAdapter(this, tableaccounts);
                        listView1.Adapter = adp;
                    }
                    else
                    {
                        db.Close();
                        db = new SQLite.SQLiteConnection(SQLDB.dbPath);
                        Console.WriteLine("Reading data From Table");
                        tableaccounts = new List<TableAccounts>();
                        List<Halat> accountslist = db.Query<Halat>("SELECT * FROM Halat WHERE id_cat=? ", mainboxno);
                        adp = new HomeScreenAdapter(this, tableaccounts);
                        foreach (Halat c in accountslist)
                        {
                            acc_id = c.id.ToString();
                            acc_name = c.item;
                            tableaccounts.Add(new TableAccounts(acc_id, "0", acc_name, acc_mobile, "0", acc_draft, Resource.Drawable.sendsms, 0, decimal.Zero, c.isnew, c.copied));
                        }
                        adp = new HomeScreenAdapter(this, tableaccounts);
                        listView1.Adapter = adp;
                    }

                }
                catch { }
            };

            strShowhalatActivityRef = this;
            // stateload is 0 on a fresh instance, so the first load runs here unless a spinner
            // selection has already raised it.
            if (stateload == 0)
            { load_data(); }
        }
        /// <summary>
        /// Static, so it can be called from elsewhere with the current ads flag. It does nothing
        /// when adContainerView has not been found yet. A num of zero fills the container width
        /// with a smart banner loaded in the background. Any other value sets the container to 0 by
        /// 0 so it takes no space.
        /// </summary>
        public static void loadBanner(int num)
        {
            if (adContainerView != null)
            {
                if (num == 0)
                {
                    LinearLayout.LayoutParams adparams = new LinearLayout.LayoutParams(ConstraintLayout.LayoutParams.MatchParent, ConstraintLayout.LayoutParams.WrapContent);
                    adContainerView.LayoutParameters = adparams;
                    // Create a new ad view.
                    adView = new AdView(strShowhalatActivityRef);
                    // The view is added to the container first; its unit id, size and listener are
                    // set after that, and the ad request is made last.
                    adContainerView.AddView(adView);

                    adView.AdUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
                    adView.AdSize = AdSize.SmartBanner;
                    adView.AdListener = new ListeningRegular();

                    var adRequest = new AdRequest.Builder().Build();

                    // Start loading the ad in the background.
                    adView.LoadAd(adRequest);
                }
                else
                {
                    LinearLayout.LayoutParams adparams = new LinearLayout.LayoutParams(0, 0);
                    adContainerView.LayoutParameters = adparams;
                }
            }
        }

        /// <summary>
        /// Records the sort mode and reloads. A position above 0 raises stateload, so choosing
        /// usage sort reloads even if the first load has not run yet. Position 0 reloads only once
        /// stateload is nonzero.
        /// </summary>
        void spinner_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            selectedspiner_pos = e.Position;
            if (selectedspiner_pos > 0)
            {
                stateload += 1;
            }
            if (stateload != 0)
            {
                load_data();
            }
        }
        protected void RequestNewInterstitial()
        {

        }

        /// <summary>
        /// Listener for the banner. When the ad closes, it detaches itself, disposes the static
        /// adView and sets it to null, so OnStop's adView check is false afterwards.
        /// </summary>
        internal class ListeningRegular : AdListener
        {
            public override void OnAdLoaded()
            {
                Console.WriteLine("Ad has loaded.");

                base.OnAdLoaded();
            }



            public override void OnAdClosed()
            {
                Console.WriteLine("Ad has closed.");
                adView.AdListener = null;
                adView.Dispose();
                adView = null;
                GC.Collect();
                base.OnAdClosed();
            }


        }

        /// <summary>
        /// Rebuilds the list from a fresh connection. The query used depends on selectedspiner_pos
        /// and desc: 0 orders by lastupdt and 1 by copied, descending when desc is checked and
        /// ascending otherwise. The first query, which returns id 1 only, is what remains if the
        /// position is neither 0 nor 1. Each call increments stateload.
        /// </summary>
        public void load_data()
        {
            db.Close();
            db = new SQLite.SQLiteConnection(SQLDB.dbPath);
            Console.WriteLine("Reading data From Table");
            tableaccounts = new List<TableAccounts>();
            adp = new HomeScreenAdapter(this, tableaccounts);
            List<Halat> accountslist = db.Query<Halat>("SELECT * FROM Halat WHERE id=1 and id_cat = ? order by lastupdt desc", mainboxno);



            if (selectedspiner_pos == 0)
            {
                if (desc.Checked == true)
                {
                    accountslist = db.Query<Halat>("SELECT * FROM Halat WHERE id_cat = ? order by lastupdt desc", mainboxno);
                }
                else
                {
                    accountslist = db.Query<Halat>("SELECT * FROM Halat WHERE id_cat = ? order by lastupdt asc", mainboxno);
                }
            }
            else if (selectedspiner_pos == 1)
            {
                if (desc.Checked == true)
                {
                    accountslist = db.Query<Halat>("SELECT * FROM Halat WHERE id_cat = ? order by copied desc", mainboxno);
                }
                else
                {
                    accountslist = db.Query<Halat>("SELECT * FROM Halat WHERE id_cat = ? order by copied asc", mainboxno);
                }
            }
            // A new adapter is created and bound after every added row. The final assignment also
            // binds the empty adapter when the category has no rows.
            foreach (Halat c in accountslist)
            {
                acc_id = c.id.ToString();
                acc_name =c.item;
                
                tableaccounts.Add(new TableAccounts(acc_id, "0", acc_name, acc_mobile, "0", acc_draft, Resource.Drawable.sendsms, 0, decimal.Zero, c.isnew,c.copied));
                adp = new HomeScreenAdapter(this, tableaccounts);
                listView1.Adapter = adp;
            }
            listView1.Adapter = adp;
            stateload += 1;
        }


        /// <summary>
        /// Adapter over a TableAccounts list owned by the caller. It keeps the same list reference,
        /// so NotifyDataSetChanged shows changes made to that list.
        /// </summary>
        public class HomeScreenAdapter : BaseAdapter<TableAccounts>
        {
            List<TableAccounts> accounts;
            Activity context;

            public HomeScreenAdapter(Activity context, List<TableAccounts> accounts)
            {
                this.context = context;
                this.accounts = accounts;
            }
            /// <summary>
            /// The id returned is the position, not the row's database id. The handlers use acc_id
            /// when they touch the database.
            /// </summary>
            public override long GetItemId(int position)
            {
                return position;
            }
            public override TableAccounts this[int position]
            {
                get { return accounts[position]; }
            }
            public override int Count
            {
                get { return accounts.Count; }
            }
            [Obsolete]
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                Android.Content.Res.Resources res = context.Resources;
                TableAccounts item = accounts[position];
                // convertView is replaced by a fresh inflation on every call. The click handlers
                // attached below therefore belong to this row view alone and are not added again
                // to a recycled view.
                View view = convertView;
                    view = context.LayoutInflater.Inflate(Resource.Layout.accounttoolbarlayout, null);

                view.FindViewById<TextView>(Resource.Id.labelid).Text = item.acc_id;
                view.FindViewById<TextView>(Resource.Id.labelitem1).Text = item.acc_name;

                // New phrases show the labelnew tag in red, and copied phrases show their text in
                // green. A freshly inflated view starts without either state, so neither branch
                // needs to reset anything.
                if (item.isnew == true)
                {
                    view.FindViewById<TextView>(Resource.Id.labelnew).Visibility = ViewStates.Visible;
                    view.FindViewById<TextView>(Resource.Id.labelnew).SetTextColor(Android.Graphics.Color.Red);
                }
                if (item.iscopied == true)
                {
                    view.FindViewById<TextView>(Resource.Id.labelitem1).SetTextColor(Android.Graphics.Color.Green);
                }

                if (old_position != position || position==0)
                {
                    ImageView btnedit = view.FindViewById<ImageView>(Resource.Id.buttonedit);
				// Edit opens the add-record dialog filled with this phrase and its category.
				// Saving moves the phrase to the chosen category, stores the text and the current
				// time, and reloads the list through the static activity reference.
				btnedit.Click += (a, e) =>
				{
                    MainActivity.interstitialAd = null;
                    LayoutInflater inflater = LayoutInflater.From(context);
                    // view is reassigned to the dialog layout here. The lookups below and in the
                    // save handler therefore find the dialog's controls, not the row's.
                    view = inflater.Inflate(Resource.Layout.addrecdialog, null);
                    // Building Alert Dialog using Builder class 
                    AlertDialog.Builder alertbuilder = new AlertDialog.Builder(context);
                    alertbuilder.SetView(view);
                    AlertDialog dialog = alertbuilder.Create();
                    dialog.Show();
                    TextView lbltype = view.FindViewById<TextView>(Resource.Id.labeltype);
                    TextView lblid = view.FindViewById<TextView>(Resource.Id.labelid);
                    AutoCompleteTextView txtaccountname = view.FindViewById<AutoCompleteTextView>(Resource.Id.txtaccountname);
                    Spinner spinner1 = view.FindViewById<Spinner>(Resource.Id.spinner1);
                    List<string> catenames = new List<string>();
                    SQLDB sq = new SQLDB();
                    // The Halat row is read again by its id. A non-numeric acc_id makes int.Parse
                    // throw inside this handler.
                    var account_detail = sq.GetHalat_id(int.Parse(item.acc_id));
                    using SQLite.SQLiteConnection dbb = new SQLite.SQLiteConnection(dbPath);
                    // The category table is read through a separate connection, which the using
                    // declaration disposes when this handler ends.
                    var accountslist = dbb.Table<Catebox>();
                    int index = 0;
                    int selectedindex = 0;
                    // The category spinner is filled in table order, and selectedindex tracks the index
                    // of the phrase's current category so that category is shown first. If no
                    // category matches, the first entry is selected.
                    foreach (Catebox c in accountslist)
                    {
                        if (c.id == account_detail.id_cat)
                        { selectedindex = index; }
                        catenames.Add(c.name);
                        index++;
                    }
                   
                    ArrayAdapter<string> spinAdapter = new ArrayAdapter<string>(context, Resource.Layout.SpinerFont, catenames);
                    spinner1.Adapter = spinAdapter;
                    spinner1.SetSelection(selectedindex);

                    lbltype.Text = res.GetString(Resource.String.customerbtn);
                    lblid.Text = account_detail.id.ToString();
                    txtaccountname.Text = item.acc_name;


                    Button saverec = view.FindViewById<Button>(Resource.Id.btnsavelist);

                    saverec.Click += (f, ab) =>
                    {
                        TextView labelid = view.FindViewById<TextView>(Resource.Id.labelid);
                        txtaccountname = view.FindViewById<AutoCompleteTextView>(Resource.Id.txtaccountname);
                        // The category is looked up by its display name, so two categories with
                        // the same name resolve to whichever one GetCatebox returns.
                        string strpinerstr = spinner1.SelectedItem.ToString();
                        Catebox getboxby_name = sq.GetCatebox(strpinerstr);
                    // Saving needs nonempty name text and a nonblank id label. Otherwise only a
                    // prompt toast is shown and the dialog stays open.
                    if (txtaccountname.Text != "" && labelid.Text != null && labelid.Text.Trim() != "")
                    {
                        SQLDB saveinfo = new SQLDB();
                        account_detail.id_cat = getboxby_name.id;
                        account_detail.item = txtaccountname.Text;
                                // DateTime.Now does not depend on culture. The thread is left on
                                // en-US after this block, which affects later culture-sensitive
                                // formatting on this thread.
                                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                                DateTime now = DateTime.Now;
                                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                                account_detail.lastupdt = now;
                                // lastupdtint is the plain sum of the parts, not a packed
                                // timestamp. For example, month 3, day 14, hour 9 and minute 30
                                // give the year plus 56.
                                account_detail.lastupdtint = now.Year + now.Month + now.Day + now.Hour + now.Minute;
                                saveinfo.Updateitem(account_detail);
                                adp.NotifyDataSetChanged();
                    
                    Toast.MakeText(context, "تم التعديل  بنجاح", ToastLength.Short).Show();
                    alertbuilder.Dispose();
                    dialog.Dismiss();
                    // Reloading through strShowhalatActivityRef rebuilds tableaccounts and binds a
                    // new adapter, so the edited phrase leaves the list if its category changed.
                    ShowhalatActivity.strShowhalatActivityRef.load_data();
                }
                else
                {
                            Toast.MakeText(context, " يجب ادخال النص", ToastLength.Short).Show();

                }
                };
                Button cancelrec = view.FindViewById<Button>(Resource.Id.btncancelrec);
                cancelrec.Click += (er, es) =>
                {

                    alertbuilder.Dispose();
                    dialog.Dismiss();
                };


            };
            // Builds a WhatsApp send link with the phrase as URL-encoded text and tries five
            // package names in order, starting the first one that resolves. If none resolves,
            // nothing is launched. The copied flag is set in the database afterwards in either
            // case.
            ImageView btnwhatsapp = view.FindViewById<ImageView>(Resource.Id.buttonwhatsapp);
                btnwhatsapp.Click += (a, e) =>
				{
                    MainActivity.interstitialAd = null;
                    try
                    {
                        PackageManager pm1 = MainActivity.strmainactivityRef.PackageManager;
                        Intent i = new Intent(Intent.ActionView);
                        // The phrase is URL encoded into the query string, and acc_mobile is empty
                        // for rows built on this screen, so the link does not name a phone number.
                        string url = "https://api.whatsapp.com/send?phone=" + item.acc_mobile + "&text=" + System.Uri.EscapeDataString(item.acc_name);
                        // Pinning the package sends the link to that app instead of a browser or a
                        // chooser.
                        i.SetPackage("com.whatsapp");
                        i.SetData(Android.Net.Uri.Parse(url));

                        // ResolveActivity returns null when no activity in the pinned package can
                        // handle the link, and the code then moves on to the next name.
                        if (i.ResolveActivity(pm1) == null)
                        {

                            i.SetPackage("com.whatsapp.w4b");
                            i.SetData(Android.Net.Uri.Parse(url));
                            if (i.ResolveActivity(pm1) == null)
                            {
                                i.SetPackage("com.obwhatsapp");
                                i.SetData(Android.Net.Uri.Parse(url));
                                if (i.ResolveActivity(pm1) == null)
                                {
                                    i.SetPackage("com.ob2whatsapp");
                                    i.SetData(Android.Net.Uri.Parse(url));
                                    if (i.ResolveActivity(pm1) == null)
                                    {
                                        i.SetPackage("com.ob3whatsapp");
                                        i.SetData(Android.Net.Uri.Parse(url));
                                        if (i.ResolveActivity(pm1) != null)
                                        {
                                            // Activities are started from
                                            // MainActivity.strmainactivityRef, not from this
                                            // screen's context.
                                            MainActivity.strmainactivityRef.StartActivity(i);
                                        }

                                    }
                                    else
                                    {
                                        MainActivity.strmainactivityRef.StartActivity(i);
                                    }
                                }
                                else
                                {
                                    MainActivity.strmainactivityRef.StartActivity(i);
                                }

                            }
                            else
                            {
                                MainActivity.strmainactivityRef.StartActivity(i);
                            }
                        }
                        else
                        {
                            MainActivity.strmainactivityRef.StartActivity(i);
                        }
                    }catch { }
                    try
                    {
                        // A failure to find or update the row is swallowed. The list is not
                        // refreshed here, so the green text appears only after the next reload.
                        SQLDB sq = new SQLDB();
                        var halat = sq.GetHalat_id(int.Parse(item.acc_id));

                        if (halat != null)
                        {
                            halat.copied = true;
                            sq.Updateitem(halat);

                        }
                    }
                    catch { }
                };

                ImageView btncopy = view.FindViewById<ImageView>(Resource.Id.buttonshare);
                    // Shares the phrase as plain text through the system chooser with an empty
                    // title, then marks the phrase as copied.
                    btncopy.Click += (a, e) =>
				    {
                    MainActivity.interstitialAd = null;
                    Intent intent = new Intent();
                    intent.SetFlags(ActivityFlags.ClearTop);
                    // NewTask is needed because the chooser is started from the application
                    // context, not from an activity.
                    intent.SetFlags(ActivityFlags.NewTask);
                    intent.SetAction(Intent.ActionSend);
                    intent.SetType("text/plain");
                    intent.PutExtra(Intent.ExtraText, item.acc_name);
                    // Wrapping the intent in CreateChooser lets the user pick any app that accepts
                    // plain text.
                    Intent sendIntent = Intent.CreateChooser(intent, "");
                    sendIntent.SetFlags(ActivityFlags.ClearTop);
                    sendIntent.SetFlags(ActivityFlags.NewTask);
                    Android.App.Application.Context.StartActivity(sendIntent);
                        try
                        {
                            SQLDB sq = new SQLDB();
                            var halat = sq.GetHalat_id(int.Parse(item.acc_id));

                            if (halat != null)
                            {
                                halat.copied = true;
                                sq.Updateitem(halat);
                            }
                        }
                        catch { }
                    };
                }

                return view;
            }



        }


        /// <summary>
        /// A tap copies the phrase to the clipboard without awaiting the copy, shows a toast, and
        /// sets copied on the database row. The row colour changes only after the list reloads.
        /// </summary>
        [Obsolete]
        void OnListItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // Indexes tableaccounts, so the list bound to listView1 must be the one stored there.
            // load_data and the search handler both keep the two in step.
            var item = tableaccounts[e.Position];

            Clipboard.SetTextAsync(item.acc_name);
            Toast.MakeText(this, "تم النسخ", ToastLength.Short).Show();
            MainActivity.interstitialAd = null;
            try
            {
                if (item != null)
                {
                    SQLDB sq = new SQLDB();
                    var halat = sq.GetHalat_id(int.Parse(item.acc_id));

                    if (halat != null)
                    {
                        halat.copied = true;
                        sq.Updateitem(halat);

                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the add dialog with the category spinner preselected to mainboxno, or to the first
        /// entry if no category matches. Saving inserts a new phrase marked isnew under mainboxno
        /// and reloads the list. Blank text does nothing, and the dialog stays open.
        /// </summary>
        [Obsolete]
        void FabOnClick(object sender, EventArgs eventArgs)
        {
            LayoutInflater inflater = LayoutInflater.From(this);
            View view = inflater.Inflate(Resource.Layout.addrecdialog, null);
            // Building Alert Dialog using Builder class 
            AlertDialog.Builder alertbuilder = new AlertDialog.Builder(this);
            alertbuilder.SetView(view);

            List<string> catenames = new List<string>();

            // The category list for the dialog is read from a new connection, opened after the
            // previous one is closed; the current category is preselected.
            db.Close();
            db = new SQLite.SQLiteConnection(SQLDB.dbPath);
            AlertDialog dialog = alertbuilder.Create();
            dialog.Show();
            Spinner spinner1 = view.FindViewById<Spinner>(Resource.Id.spinner1);
            // Categories are listed in table order, so the index of the one matching mainboxno
            // lines up with its spinner entry.
            var accountslist = db.Table<Catebox>();
            int index = 0;
            int selectedindex = 0;
            foreach (Catebox c in accountslist)
            {
                if (c.id == mainboxno)
                { selectedindex = index; }
                catenames.Add(c.name);

                index++;
            }

            ArrayAdapter<string> spinAdapter = new ArrayAdapter<string>(this, Resource.Layout.SpinerFont, catenames);
            spinner1.Adapter = spinAdapter;
            spinner1.SetSelection(selectedindex);

            AutoCompleteTextView txtaccountname = view.FindViewById<AutoCompleteTextView>(Resource.Id.txtaccountname);

            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            // now is taken when the dialog opens. The inserted row's lastupdt and lastupdtint
            // therefore record that moment, not the moment Save is pressed.
            DateTime now = DateTime.Now;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            Button saverec = view.FindViewById<Button>(Resource.Id.btnsavelist);
            {
                saverec.Click += (a, e) =>
                {
                    if (txtaccountname.Text.Trim() != "")
                    {
                        SQLDB saveinfo = new SQLDB();
                        Halat halat = new Halat();
                        halat.id_cat = mainboxno;

                        halat.item = txtaccountname.Text.Trim();
                        halat.lastupdt = now;
                        halat.isnew = true;
                        halat.lastupdtint = now.Year + now.Month + now.Day + now.Hour + now.Minute;
                        saveinfo.Insert_item(halat);
                        Toast.MakeText(this, "تمت الاضافة  بنجاح", ToastLength.Short).Show();
                        alertbuilder.Dispose();
                        dialog.Dismiss();
                        load_data();
                    }
                };
            }
            Button cancelrec = view.FindViewById<Button>(Resource.Id.btncancelrec);
            cancelrec.Click += (a, e) =>
            {
                HideKeyboard(txtaccountname);
                alertbuilder.Dispose();
                dialog.Dismiss();

            };
        }
        /// <summary>
        /// Clears the shared interstitial before leaving, so the interstitial check in OnStop is
        /// false for this exit and only the banner can trigger it.
        /// </summary>
        public override void OnBackPressed()
        {
            MainActivity.interstitialAd = null;
            base.OnBackPressed();
        }
        /// <summary>
        /// Requests focus first, then forces the keyboard open for that view and follows with a
        /// toggle using ImplicitOnly.
        /// </summary>
        [Obsolete]
        public static void ShowKeyboard(View pView)
        {
            pView.RequestFocus();
                var keyboard = MainActivity.strmainactivityRef.GetSystemService(Context.InputMethodService) as InputMethodManager;
                keyboard.ShowSoftInput(pView, ShowFlags.Forced);
                keyboard.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
        }

        public static void HideKeyboard(View pView)
        {
            var keyboard = MainActivity.strmainactivityRef.GetSystemService(Context.InputMethodService) as InputMethodManager;
            keyboard.HideSoftInputFromWindow(pView.WindowToken, HideSoftInputFlags.None);
        }

        /// <summary>
        /// Runs when the screen stops while an interstitial or banner is still held. Each such stop
        /// adds one to adsclickbackground, stamps lastkbackgrounddt and raises adclickback on
        /// MainActivity. The first two stops set adscounter to 10, above the limit of 8 that
        /// OnCreate checks, so later opens skip interstitials. From the third stop on, a stop
        /// within 80 seconds of the previous one calls prevnt_ilegal_clicksAsync, adds two more,
        /// opens the home screen and ends the process. Exceptions are swallowed.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            try
            {
                if (MainActivity.interstitialAd != null || adView != null)
                {
                    SQLDB setdbclickback = new SQLDB();
                    var setting = setdbclickback.Getusersetting_by_id(1);
                    // The previous timestamp is saved before it is overwritten, so the 80 second
                    // test below measures the gap between this stop and the last one.
                    var lastbackgrounddt = setting.lastkbackgrounddt;

                    setting.adsclickbackground = setting.adsclickbackground + 1;
                    setting.lastkbackgrounddt = DateTime.Now;
                    setdbclickback.Updateusersetting(setting);
                    MainActivity.strmainactivityRef.adclickback++;
                    if (MainActivity.strmainactivityRef.adclickback <= 2)
                    {
                        MainActivity.strmainactivityRef.adscounter = 10;
                    }
                    else if (MainActivity.strmainactivityRef.adclickback > 2)
                    {
                        if ((System.DateTime.Now - lastbackgrounddt).TotalSeconds < 80)
                        {
                            try
                            {
                                //prevent illegal clicks on ads
                                MainActivity.strmainactivityRef.prevnt_ilegal_clicksAsync();
                            }
                            catch { }


                        // The row is read again rather than reusing setting, and two more are
                        // added to adsclickbackground before it is saved.
                        var latestsetting = setdbclickback.Getusersetting_by_id(1);
                        latestsetting.adsclickbackground = latestsetting.adsclickbackground + 2;
                        latestsetting.lastkbackgrounddt = DateTime.Now;
                        setdbclickback.Updateusersetting(latestsetting);

                        // The home intent is sent before the process is ended, so the user lands
                        // on the launcher. The calls after it each finish or terminate the
                        // process.
                        Intent homeintent = new Intent(Intent.ActionMain);
                        homeintent.AddCategory(Intent.CategoryHome);
                        homeintent.SetFlags(ActivityFlags.NewTask);
                        this.StartActivity(homeintent);

                        System.Diagnostics.Process.GetCurrentProcess().CloseMainWindow();
                        FinishAffinity();
                        Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
                        FinishAffinity();
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                        System.Environment.Exit(0);
                    }
                    }
                }

            }
            catch (System.Exception ex) { }
        }

    }

}
