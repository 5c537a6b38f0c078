/*
 * Keeps the application's shared state as public static fields, so every form and worker can read
 * and change it without passing objects around: the option flags chosen before a scan, the
 * wildcard pattern lists for each file category, the result tables, the open forms and the running
 * totals. ResetAllGlobals puts the scan options and counters back to their defaults between scans,
 * but it leaves the tables, the pattern lists, the form references and the license state as they
 * are. GetSizeinString turns a byte count into a short text with a binary unit.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace DupliFinder
{
    class Variables
    {
        /// <summary>
        /// The three tables are created once at type load. ResetAllGlobals never clears or replaces
        /// them, so rows from an earlier scan stay until other code removes them.
        /// </summary>
        public static DataTable filetable = new DataTable();
        public static DataTable duplicateGroup = new DataTable();
        public static DataTable global_duplicates_table = new DataTable();
        
        /// <summary>
        /// ResetAllGlobals does not touch this flag, so it keeps its last value across scans.
        /// </summary>
        public static bool Thread_Completed = false;

        /// <summary>
        /// This is the only collection that ResetAllGlobals empties. The other tables and lists
        /// keep their contents.
        /// </summary>
        public static Hashtable CheckedFolderHashTable = new Hashtable();

        public static bool TrialDeactivate = false;

        /// <summary>
        /// Every entry in this list and the other format lists is a wildcard pattern of the form
        /// "*.ext". A pattern may appear in more than one category, for example "*.mng", so a file
        /// can match several lists.
        /// </summary>
        public static string[] imageFormats = new string[] {"*.xbm", "*.pbm", "*.psd", "*.pcd", "*.iff", "*.ibm", "*.mng", "*.ico", "*.koa", "*.ljp", "*.jng", "*.dds", "*.cut", "*.wbmp", "*.wbm","*.gif", "*.jpg", "*.jpeg", "*.jfif", "*.pcx", "*.png", "*.tga", "*.tif", "*.tiff", "*.wmf", "*.bmp", "*.exif","*.raw","*.ppm","*.pgm","*.pnm","*.ilbm","*.ecw","*.img","*.sid","*.cd5","*.fits","*.pgf","*.cgm","*.svg","*.cdr","*.eps","*.odg","*.pgml","*.vml","*.emf","*.xps","*.pns","*.jps","*.mpo" };
        public static string[] docFormats = new string[] { "*.abw", "*.acl", "*.afp", "*.amigaguide", "*.ans", "*.asc", "*.aww", "*.csv", "*.cwk", "*.doc", "*.docx", "*.dot", "*.dotx", "*.egt", "*.ftm", "*.ftx", "*.html", "*.htm", "*.hwp", "*.hwpml", "*.lwp", "*.mcw", "*.nb", "*.nbp", "*.odt", "*.ott", "*.pages", "*.pap", "*.pdax", "*.pdf", "*.radix-64", "*.rtf", "*.sdw", "*.stw", "*.sxw", "*.tex", "*.info", "*.troff", "*.txt", "*.uof", "*.uoml", "*.wpd", "*.wps", "*.wpt", "*.wrd", "*.wrf", "*.wri", "*.xhtml", "*.xht", "*.xml","*.odm","*.mht" };
        public static string[] musicFormats = new string[] {"*.aac","*.aif","*.aiff","*.cda","*.m3u","*.m4a","*.mid","*.midi","*.mp3","*.pls","*.rmi","*.wav","*.wave","*.wma","*.mp2","*.m4a","*.ac3","*.au","*.cdda","*.iff-8svx","*.iff-16sv","*.raw","*.flac","*.la","*.pac","*.ape","*.optimfrog","*.rka","*.shn","*.tta","*.wv ","*.amr","*.mp","*.speex","*.gsm","*.wma ","*.m4p","*.mpc","*.smp","*.vqf","*.ra","*.rm","*.ots","*.swa","*.vox","*.voc","*.dwd","*.aup","*.band","*.cust","*.mus","*.sib","*.ly","*.gym","*.vgm","*.psf","*.nsf","*.mod","*.ptb","*.s3m","*.xm","*.it","*.mt2","*.mng","*.psf","*.rmj","*.spc","*.niff","*.musicxml","*.txm","*.ym","*.jam","*.asf","*.mp1"};
        public static string[] videoFormats = new string[] { "*.mmv", "*.mod", "*.wmv", "*.m2p", "*.vob", "*.ifo", "*.mp4", "*.m2t", "*.mov", "*.avi", "*.avs", "*.bup", "*.mpeg", "*.mpg", "*.trp", "*.m1v", "*.m2v", "*.dat", "*.asf", "*.dvr-ms","*.dv","*.divx","*.aaf","*.3gp","*.avchd","*.cam","*.dsh","*.flv","*.fla","*.flr","*.sol","*.m4v","*.mkv","*.wrap","*.mng","*.mpe","*.mpeg-4","*.mxf","*.roq","*.nsv","*.ogg","*.rm","*.svi","*.smi","*.swf"};
        
        public static bool allFiles = false;
        public static bool allDocuments = false;
        public static bool allPictures = false;
        public static bool allMusics = false;
        public static bool allVideos = false;
        public static bool zeroSizeFiles = false;
        public static bool customTypes = false;
        public static string[] archiveFormats = new string[] {"*.zip","*.cab","*.rar","*.arc","*.ace","*.afa","*.alz","*.arj","*.7-zip","*.7zip","*.7z","*.bz2","*.tbz","*.tgz","*.dar","*.gz","*.lzh","*.lha","*.gzip","*.rk","*.bzip2","*.sfx","*.tar","*.tlz","*.lzma","*.xar","*.xp3","*.zz"};
        public static string[] dataFormats = new string[] {"*.accdb","*.adt","*.apr","*.box","*.chml","*.daf","*.dat","*.db","*.dbf","*.egt","*.ess","*.eap","*.fdb","*.fdb","*.fp","*.fp3","*.fp5","*.fp7","*.frm","*.gdb","*.kexi","*.kexic","*.ldb","*.mdb","*.ldb","*.adp","*.mde","*.mdf","*.myd","*.myi","*.ncf","*.nsf","*.ntf","*.nv2","*.odb","*.ora","*.pdb","*.pdi","*.pdx","*.prc","*.sql","*.rel","*.rin","*.sdb","*.udl","*.wdb"};
        public static string[] tmpFormats = new string[] {"*.tmp","*.temp","*.bak","*.old"};
        public static string[] programFormats = new string[] { "*.com", "*.dll", "*.exe", "*.dos", "*.dcu", "*.jar", "*.sles", "*.war", "*.vbx", "*.ocx", "*.tlb" };
        /// <summary>
        /// Unlike the other lists, some entries here match whole file names rather than extensions,
        /// such as "thumbs.db", "~*.*" and "file????._dd".
        /// </summary>
        public static string[] junkFileFormats = new string[] { "*.---", "*.$$$", "*.??~", "*.^", "*._", "*.~*", "*.bak", "*.chk", "*.db$", "*.diz", "*.dmp","*.err", "*.exp", "*.ftg", "*.fts", "*.gid", "*.ilc", "*.ild", "*.ilf", "*.ilk", "*.ils", "*.nch", "*.old", "*.pch", "*.prv", "*.sik", "*.swp", "*.tds", "*.temp", "*.tmp", "*.wri", "~*.*", "chklist.*", "ffastun.*", "file????._dd", "iebak.dat", "mscreate.dir", "thumbs.db" };
        /// <summary>
        /// This list runs in step with junkFileFormats: both hold 38 entries, and the same index
        /// gives the pattern and its description. For example, index 6 pairs "*.bak" with
        /// "Backupfile". An entry added to or removed from one list must be matched at the same
        /// position in the other.
        /// </summary>
        public static string[] junkFileFormatNames = new string[] { "Temporary Junk File", "Temporary Junk File", "Temporary Junk File", "Temporary Junk File", "Temporary Junk File", "Temporary Junk File", "Backupfile", "Chkdsk Log File", "Tmp Database File", "Description File", "Memory Dump ", "Error File", "Visual Studio Temporary Files", "Wordlist File Of *.Hlp", "Wordlist File Of *.Hlp", "Windows Help Index File", "C++ Builder Temp File", "C++ Builder Temp File", "C++ Builder Temp File", "Visual Studio Temporary Files", "C++ Builder Temp File", "Temporary File Created By Outlook Express", "Backupfile", "Visual Studio Temporary Files", "Backupfile", "Junk File", "Temporary Junk File", "C++ Builder Temp File", "Temporary Junk File", "Temporary Junk File", "Readme File", "Temporary Junk File", "Microsoft Junk File", "Microsoft Find Fast Indexer File", "Chkdsk Log File", "Internet Explorer Junk File", "Microsoft Temp Installation File", "Thumbnails Created By Windows" };
        /// <summary>
        /// ResetAllGlobals does not clear this list or the three custom_*_List lists, so user-added
        /// types survive a reset.
        /// </summary>
        public static ArrayList customFormats = new ArrayList();

        public static bool fileSameSize = false;
        public static bool fileSameDate = false;
        public static bool fileSameExtension = false;
        public static bool fileNameSimilarty = false;
        public static bool sameNameMode = false;
        public static bool sameContentMode = false;
        public static bool similarNameMode = false;
        public static bool specificFileNameMode = false;

        public static bool skipZeroSizeFiles = false;
        public static bool sizeLessThan = false;
        /// <summary>
        /// This holds a plain count that ResetAllGlobals sets back to 0. The sizeMode string beside
        /// it defaults to "Bytes" and is reset to that value as well.
        /// </summary>
        public static long lessThanFileSizeEneterd = 0;
        public static string sizeMode = "Bytes";

        public static bool protectSystemFolders = false;
        public static bool protectOtherSysFiles = false;

        public static bool ignoreUninstallFiles = false;

        /// <summary>
        /// The reset value is 0, and the field holds no range check of its own.
        /// </summary>
        public static int similarNamePercent = 0;

        public static string specificFileNameText = null;

        /// <summary>
        /// Environment.GetEnvironmentVariable returns null when "windir" is not set, so this can be
        /// null.
        /// </summary>
        public static string OSWindowsFolder = Environment.GetEnvironmentVariable("windir");
        public static string programFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

        public static bool ScanButtonPressed = false;

        /// <summary>
        /// These references start null and are not cleared by ResetAllGlobals.
        /// </summary>
        public static Form main_Form = null;
        public static Form welcome_Form = null;
        public static Form certain_File_Form = null;

        public static bool Go_Back_Clicked = false;

        public static ArrayList custom_Image_List = new ArrayList();
        public static ArrayList custom_Music_List = new ArrayList();
        public static ArrayList custom_Video_List = new ArrayList();

        public static bool sameSender = false;
        public static bool sameNickName = false;
        public static bool scan_Mail = false;
        public static bool scan_Task = false;
        public static bool scan_Calendar = false;
        public static bool scan_Notes = false;
        public static bool scan_Contacts = false;
        public static bool outlookMinOneTime = false;

        /// <summary>
        /// The form's size and position start at 0 and survive resets.
        /// </summary>
        public static int FormHeight = 0;
        public static int FormWidth = 0;
        public static int FormXPos = 0;
        public static int FormYPos = 0;

        /// <summary>
        /// Both colors are built from RGB components with full opacity.
        /// </summary>
        public static Color TitleCommonColor = Color.FromArgb(225, 235, 247);
        public static Color CommonColor = Color.FromArgb(191, 219, 255);

        public static bool recentDocuments = false;
        public static bool internetCache = false;
        public static bool internetHistory = false;
        public static bool recycleBin = false;
        public static bool tmpDirectories = false;
        public static bool internetTmpFiles = false;
        public static bool customJunkTypeScan = false;

        /// <summary>
        /// TotalFiles and Total_Size are reset to 0 by ResetAllGlobals.
        /// </summary>
        public static int TotalFiles = 0;
        public static long Total_Size = 0;

        public static bool FileOpenMode =false;
        public static bool ScanCertainFiles = false;
        public static string CurrentFile = null;

        /// <summary>
        /// The count is kept as a string, and a reset sets it back to the text "0".
        /// </summary>
        public static string DuplicateGroupFound = "0";


        /// <summary>
        /// Restores the scan options, match criteria, mail and junk-scan flags, totals and
        /// current-file state to their startup values. It also zeroes highestPercentageReached on
        /// DisplayForm and JunkFileDisplayForm. It leaves the result tables, the pattern and custom
        /// lists, Thread_Completed, ScanButtonPressed, TrialDeactivate, the form references, the
        /// window geometry and the license fields unchanged.
        /// </summary>
        public static void ResetAllGlobals()
        {

            CheckedFolderHashTable.Clear();

            skipZeroSizeFiles=false;
            sizeLessThan=false;
            lessThanFileSizeEneterd=0;
            similarNamePercent = 0;
            sizeMode="Bytes";

            protectSystemFolders=false;
            protectOtherSysFiles= false;

            ignoreUninstallFiles = false;

            fileSameSize=false;
            fileSameDate=false;
            fileSameExtension=false;
            fileNameSimilarty=false;
            sameNameMode=false;
            sameContentMode=false;
            similarNameMode=false;
            specificFileNameMode=false;
            specificFileNameText=null;

            allFiles=false;
            allDocuments=false;
            allPictures=false;
            allMusics=false;
            allVideos=false;
            zeroSizeFiles=false;
            customTypes=false;

            sameSender=false;
            sameNickName=false;
            scan_Mail=false;
            scan_Task=false;
            scan_Calendar=false;
            scan_Notes=false;
            scan_Contacts=false;

            recentDocuments = false;
            internetCache = false;
            internetHistory = false;
            recycleBin = false;
            tmpDirectories = false;
            internetTmpFiles = false;
            customJunkTypeScan = false;
 
            FileOpenMode=false;
            Go_Back_Clicked = false;

            ScanCertainFiles = false;

            Total_Size = 0;
            TotalFiles = 0;

            DuplicateGroupFound = "0";

            // Startup gives CurrentFile the value null, but a reset sets it to the empty string,
            // so code that reads it must handle both.
            CurrentFile = "";

            DisplayForm.highestPercentageReached = 0;
            JunkFileDisplayForm.highestPercentageReached = 0;
        }

        /// <summary>
        /// Picks a unit by comparing against powers of 1024 (1024, 1048576, 1073741824,
        /// 1099511627776) and divides by the matching power. Every long falls into exactly one
        /// branch, so the starting empty string is never returned. For example, 1536 gives
        /// 1536/1024 = 1.5, written "1.5 KB", and 1500 gives 1.46484375, rounded to "1.5 KB".
        /// </summary>
        public static string GetSizeinString(long fileSize)
        {
            string sizeString =string.Empty;   

            if (fileSize >= 1024 && fileSize < 1048576)
            {
                // The quotient is turned into text and parsed back before Math.Round keeps one
                // decimal. The same round trip repeats in every branch.
                string temp =(fileSize/1024d).ToString();
                sizeString = Math.Round(double.Parse(temp),1) + " KB";
            }
            else if (fileSize >= 1048576 && fileSize < 1073741824)
            {
                string temp = (fileSize/1048576d).ToString();
                sizeString = Math.Round(double.Parse(temp), 1) + " MB";
            }
            else if (fileSize >= 1073741824 && fileSize < 1099511627776)
            {
                string temp = (fileSize/1073741824d).ToString();
                sizeString = Math.Round(double.Parse(temp), 1) + " GB";
            }
            else if (fileSize >= 1099511627776)
            {
                // There is no larger unit, so anything at or above 1099511627776 bytes is shown in
                // TB. For example, 2199023255552 gives "2 TB".
                string temp = (fileSize/1099511627776d).ToString();
                sizeString = Math.Round(double.Parse(temp), 1) + " TB";
            }
            else if (fileSize<1024)
            {
                sizeString = fileSize + " B";
            }
            return sizeString;
        }

        /// <summary>
        /// The explicit values run from -1 to 3, so a cast from int gives the same members.
        /// </summary>
        public enum ApplicationVersion {NOT_APPROVED=-1,TRIAL=0,STANDARD=1,PROFESSIONAL=2,FULLVERSION=3}
        /// <summary>
        /// The license state starts at NOT_APPROVED, and ResetAllGlobals does not change it.
        /// </summary>
        public static ApplicationVersion EnabledLicense = ApplicationVersion.NOT_APPROVED;
        public static string ProductRegister = String.Empty;

    }
}
