/*
 * Tests the static state in Variables in three ways: byte counts formatted with a unit, a reset
 * that clears scan state but keeps layout, custom lists and license, and the junk and image
 * patterns matched against real files in a temporary folder. Each test restores or deletes what it
 * changes, because static values outlive a test and would reach later ones.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace DupliFinder
{
    // One class: the globals are static and xunit runs classes in parallel.
    public class VariablesTests
    {
        [Fact]
        public void SizeTextPicksTheUnitAtEachBoundary()
        {
            // The decimal separator follows the current culture, so the invariant culture pins it
            // to a dot. The finally block restores the previous culture even when an assertion
            // throws.
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal("0 B", Variables.GetSizeinString(0));
                // Each unit starts at a power of 1024, so 1023 is still shown in B and 1024 is the
                // first value shown in KB.
                Assert.Equal("1023 B", Variables.GetSizeinString(1023));
                Assert.Equal("1 KB", Variables.GetSizeinString(1024));
                // 1536 / 1024 = 1.5, so one decimal place is shown, while whole values such as 1
                // KB show none.
                Assert.Equal("1.5 KB", Variables.GetSizeinString(1536));
                Assert.Equal("1 MB", Variables.GetSizeinString(1048576));
                Assert.Equal("1.5 MB", Variables.GetSizeinString(1572864));
                Assert.Equal("1 GB", Variables.GetSizeinString(1073741824));
                Assert.Equal("1.5 GB", Variables.GetSizeinString(1610612736));
                Assert.Equal("1 TB", Variables.GetSizeinString(1099511627776));
                // 1280 bytes is exactly 1.25 KB: banker's rounding gives 1.2, not 1.3.
                Assert.Equal("1.2 KB", Variables.GetSizeinString(1280));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        [Fact]
        public void ResetClearsTheScanButKeepsLayoutListsAndEdition()
        {
            // Every kind of field gets a non-default value, so each assert below proves the reset
            // acted.
            Variables.allPictures = true;
            Variables.sameContentMode = true;
            Variables.specificFileNameText = "report";
            Variables.similarNamePercent = 80;
            Variables.lessThanFileSizeEneterd = 10;
            Variables.sizeMode = "MB";
            Variables.recycleBin = true;
            Variables.TotalFiles = 5;
            Variables.Total_Size = 4096;
            Variables.CurrentFile = "a.tmp";
            Variables.DuplicateGroupFound = "3";
            Variables.CheckedFolderHashTable["c:\\data"] = true;
            DisplayForm.highestPercentageReached = 50;
            JunkFileDisplayForm.highestPercentageReached = 70;
            Variables.FormHeight = 600;
            Variables.custom_Image_List.Add("*.heic");
            Variables.EnabledLicense = Variables.ApplicationVersion.STANDARD;
            try
            {
                Variables.ResetAllGlobals();

                Assert.False(Variables.allPictures);
                Assert.False(Variables.sameContentMode);
                Assert.Null(Variables.specificFileNameText);
                Assert.Equal(0, Variables.similarNamePercent);
                Assert.Equal(0, Variables.lessThanFileSizeEneterd);
                Assert.Equal("Bytes", Variables.sizeMode);
                Assert.False(Variables.recycleBin);
                Assert.Equal(0, Variables.TotalFiles);
                Assert.Equal(0, Variables.Total_Size);
                // CurrentFile resets to empty, while the duplicate group count is kept as text and
                // resets to "0".
                Assert.Equal("", Variables.CurrentFile);
                Assert.Equal("0", Variables.DuplicateGroupFound);
                Assert.Empty(Variables.CheckedFolderHashTable);
                Assert.Equal(0, DisplayForm.highestPercentageReached);
                Assert.Equal(0, JunkFileDisplayForm.highestPercentageReached);

                // Layout height, the custom image list and the license are expected to keep the
                // values set above.
                Assert.Equal(600, Variables.FormHeight);
                Assert.Contains("*.heic", Variables.custom_Image_List.Cast<string>());
                Assert.Equal(Variables.ApplicationVersion.STANDARD, Variables.EnabledLicense);
            }
            finally
            {
                // These fields survive the reset, so they are put back here to keep them out of
                // other tests.
                Variables.FormHeight = 0;
                Variables.custom_Image_List.Clear();
                Variables.EnabledLicense = Variables.ApplicationVersion.NOT_APPROVED;
            }
        }

        [Fact]
        public void PatternsPickJunkFilesWithTheirLabelsAndImagesByGroup()
        {
            // A random name under the temp path keeps runs from sharing files, and the finally
            // block deletes the folder with its contents.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                // Five names are expected to match one junk pattern each, and photo.jpg is
                // expected to match none.
                foreach (string name in new[] { "a.tmp", "b.bak", "thumbs.db", "~x.doc", "file0001._dd", "photo.jpg" })
                {
                    File.WriteAllText(Path.Combine(folder, name), "x");
                }

                // Maps each file name to the labels of every pattern it matched, so a file caught
                // twice gets two labels and fails the single-label asserts.
                var labels = new Dictionary<string, List<string>>();
                for (int i = 0; i < Variables.junkFileFormats.Length; i++)
                {
                    foreach (string file in Directory.GetFiles(folder, Variables.junkFileFormats[i]))
                    {
                        string name = Path.GetFileName(file);
                        if (!labels.ContainsKey(name))
                        {
                            labels[name] = new List<string>();
                        }
                        labels[name].Add(Variables.junkFileFormatNames[i]);
                    }
                }

                Assert.Equal(new[] { "Temporary Junk File" }, labels["a.tmp"]);
                Assert.Equal(new[] { "Backupfile" }, labels["b.bak"]);
                Assert.Equal(new[] { "Thumbnails Created By Windows" }, labels["thumbs.db"]);
                // Expected to count as a temporary junk file despite its .doc extension.
                Assert.Equal(new[] { "Temporary Junk File" }, labels["~x.doc"]);
                Assert.Equal(new[] { "Chkdsk Log File" }, labels["file0001._dd"]);
                Assert.False(labels.ContainsKey("photo.jpg"));

                // Image patterns are checked on their own: at least one of them must match
                // photo.jpg.
                Assert.Contains(Variables.imageFormats, pattern => Directory.GetFiles(folder, pattern).Any(file => Path.GetFileName(file) == "photo.jpg"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
