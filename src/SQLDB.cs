/*
 * Keeps the app's local SQLite storage through sqlite-net. The nested classes map to tables, and
 * the constructor creates or migrates those tables in two database files whose paths are built
 * from MyDocuments. Every other method opens its own connection to the first file, runs one
 * insert, update, delete or read, and disposes the connection before returning, so no connection
 * is shared between calls. Lookups read the whole table and return the first match or null, and
 * Deleteitem reuses GetHalat_id to get the row it deletes.
 */
using System;
using System.IO;
using SQLite;

namespace halatkalemat
{
    public class SQLDB
    {
        /// <summary>
        /// These names must stay declared above dbPath, dbPath2 and dbPath3, because static
        /// initializers run in textual order and the paths are built from them.
        /// </summary>
        public static string dbname = "halatkalemat.db3";
        public static string dbname2 = "Aboutxt.txt";
        public static string dbname3 = "adb3.db3";

        //this table just contain date saved for checking last date 
        [Table("last_bk")]
        public class last_bk
        {
            [PrimaryKey, AutoIncrement, Column("id")]
            public int id { get; set; }
            public int hour { get; set; }
            public int day { get; set; }
            public int month { get; set; }
            public int lastbkreminderhour { get; set; }
        }

        [Table("Catebox")]
        public class Catebox
        {
            [PrimaryKey, AutoIncrement, Column("id")]
            public int id { get; set; }
            public string name { get; set; }
            public int img { get; set; }

            public int orderno { get; set; }
        }

        /// <summary>
        /// Each DateTime here, like those in usersetting, is stored as ticks because every
        /// connection in this class is opened with storeDateTimeAsTicks set to true.
        /// </summary>
        [Table("Halat")]
        public class Halat
        {
            [PrimaryKey, AutoIncrement, Column("id")]
            public int id { get; set; }
            public string item { get; set; }

            public int id_cat { get; set; }

            public int fav { get; set; }
            public bool isnew { get; set; }
            public DateTime lastupdt { get; set; }
            public long lastupdtint { get; set; }
            public bool copied { get; set; }
        }

        /// <summary>
        /// Unlike Halat, this keeps lastupdt as text and carries cat_name, and the constructor
        /// creates this table only in the second database.
        /// </summary>
        [Table("Halat2")]
        public class Halat2
        {
            [PrimaryKey, AutoIncrement, Column("id")]
            public int id { get; set; }
            public int id_cat { get; set; }
            public string cat_name { get; set; }
            public string item { get; set; }

            public int fav { get; set; }
            public string lastupdt { get; set; }
            public long lastupdtint { get; set; }
        }

        [Table("usersetting")]
        public class usersetting
        {
            [PrimaryKey, AutoIncrement, Column("id")]
            public int id { get; set; }
            public bool tf { get; set; }
            public long intdt { get; set; }
            public int adcounter { get; set; }
            public DateTime lastupdtdate { get; set; }
            public DateTime op_date { get; set; }
            public DateTime lastlogin { get; set; }
            public int clickcount { get; set; }
            public int interclickcount { get; set; }
            public DateTime lastclickdt { get; set; }
            public DateTime interlastclickdt { get; set; }
            public int osversion { get; set; }
            public int alladscount { get; set; }
            public int adscounttoday { get; set; }
           public int adsclickbackground { get; set; }
            public int sumalladsclickin4days { get; set; }
            public DateTime lastkbackgrounddt { get; set; }

        }
        /// <summary>
        /// CreateTable in sqlite-net creates a missing table and adds missing columns to an
        /// existing one, so running this on every start brings older files up to date with the
        /// current classes.
        /// </summary>
        public SQLDB()
        {
using SQLiteConnection db = new SQLiteConnection(dbPath,true);
            // Both branches make the same calls, but only the second swallows errors, so a failure
            // on an existing file does not stop the constructor.
            if(File.Exists(dbPath)==false)
            {
                db.CreateTable<Catebox>();
                db.CreateTable<Halat>();
                db.CreateTable<usersetting>();


            }
            else
            {
                try
                {
                    db.CreateTable<Catebox>();
                    db.CreateTable<Halat>();
                    db.CreateTable<usersetting>();


                }
                catch { }
            }
            using SQLiteConnection db2 = new SQLiteConnection(dbPath2, true);
            if (File.Exists(dbPath2) == false)
            {
                db2.CreateTable<Catebox>();
                db2.CreateTable<Halat>();
                db2.CreateTable<Halat2>();
                db2.CreateTable<usersetting>();
            }
            else
            {
                try
                {
                    db2.CreateTable<Catebox>();
                    db2.CreateTable<Halat>();
                    db2.CreateTable<Halat2>();
                    db2.CreateTable<usersetting>();
                }
                catch { }
            }
        }
        /// <summary>
        /// Deleteitem looks the row up by id first; if no Halat has that id, nothing is deleted.
        /// </summary>
        public void Deleteitem(int Halatid)
        {
            // GetHalat_id opens and disposes its own connection before this method opens the one
            // used for the delete.
            var existingItem = GetHalat_id(Halatid);
            if (existingItem == null) return;

            using var db = new SQLiteConnection(dbPath, true);
            // Delete removes the row whose primary key equals existingItem.id.
            db.Delete(existingItem);

        }

        [Obsolete]
        public void Insert_Catebox(Catebox newCatebox)
        {
            using var db = new SQLiteConnection(dbPath, true);
            // With AutoIncrement, sqlite-net writes the new id back into newCatebox after the
            // insert.
            db.Insert(newCatebox);
        }

        [Obsolete]
        public void Insert_item(Halat newHalat)
        {
            using var db = new SQLiteConnection(dbPath, true);
            db.Insert(newHalat);
        }
        public void UpdateCatebox(Catebox Catebox)
        {
            using var db = new SQLiteConnection(dbPath, true);
            // Update matches on id, and if no row has that id, nothing changes and no error is
            // raised.
            db.Update(Catebox);
        }

        public void Updateitem(Halat item)
        {

            using var db = new SQLiteConnection(dbPath, true);
            db.Update(item);
        }

        public void Insertuser_setting(usersetting newusersetting)
        {
            using var db = new SQLiteConnection(dbPath, true);
            // Insert assigns the new auto-increment id to newusersetting, which can later be
            // passed to Getusersetting_by_id.
            db.Insert(newusersetting);
        }
        
        public void Updateusersetting(usersetting usersetting)
        {
            using var db = new SQLiteConnection(dbPath, true);
            db.Update(usersetting);
        }
        public usersetting Getusersetting_by_id(int id)
        {
            using var db = new SQLiteConnection(dbPath, true);
            // Query returns a filled list, so the try below covers only reading its first element.
            // An id with no row gives an empty list, and the method returns null.
            var result = db.Query<usersetting>("SELECT * FROM usersetting where id =? ", id);
            try
            {
                foreach (usersetting st in result)
                {
                    return st;
                }

                return null;
            }
            catch
            {
                return null;
            }

        }

        public Catebox GetCatebox()
        {
            using var db = new SQLiteConnection(dbPath, true);
            Console.WriteLine("Reading data From Table");
            // Returns the first row SQLite yields, or null when the table is empty.
            TableQuery<Catebox> table = db.Table<Catebox>();
            foreach (var data in table)
            {
                return data;

            }
            return null;
        }

        public Catebox GetCatebox(string name)
        {
            using var db = new SQLiteConnection(dbPath, true);
            Console.WriteLine("Reading data From Table");
            TableQuery<Catebox> table = db.Table<Catebox>();
            foreach (var data in table)
            {
                // The static Equals compares the strings by value and is case-sensitive, so "Work"
                // does not match "work". A null name matches a row whose name is null.
                if (Equals(data.name, name))
                {
                    return data;
                }
            }
            return null;
        }
        public Catebox GetCatebox_id(int Cateboxid)
        {
            using var db = new SQLiteConnection(dbPath, true);
            Console.WriteLine("Reading data From Table");
            TableQuery<Catebox> table = db.Table<Catebox>();
            foreach (var data in table)
            {
                // Both ints are boxed and compared by value, so this is a plain id match, found by
                // scanning rows up to the first hit.
                if (Equals(data.id, Cateboxid))
                {
                    return data;
                }
            }
            return null;
        }
        public Halat GetHalat_id(int Halatid)
        {
            using var db = new SQLiteConnection(dbPath, true);
            Console.WriteLine("Reading data From Table");
            TableQuery<Halat> table = db.Table<Halat>();
            foreach (var data in table)
            {
                if (Equals(data.id, Halatid))
                {
                    return data;
                }
            }
            return null;
        }


        /// <summary>
        /// The three paths share the MyDocuments folder, which is also the folder
        /// common.Get_personal_path returns.
        /// </summary>
        public static string dbPath = Path.Combine(
    System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments),
    dbname);
        public static string dbPath2 = Path.Combine(
System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments),
dbname2);
        public static string dbPath3 = Path.Combine(
System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments),
dbname3);
        /// <summary>
        /// This has no initializer, so it holds DateTime.MinValue until some code assigns it.
        /// </summary>
        public static DateTime last_modifid_db;
         

          
    }
}
