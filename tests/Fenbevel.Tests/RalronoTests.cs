using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralrono;
using Xunit;

namespace Fenbevel.Tests
{
    public class RalronoTests : IDisposable
    {
        private const string ProgName = "Fenbevel.Tests.Recent";

        private readonly string _hex = Path.GetTempFileName();

        public RalronoTests()
        {
            Directory.Delete(RecentDir(), true);
        }

        public void Dispose()
        {
            File.Delete(_hex);
            Directory.Delete(RecentDir(), true);
        }

        [Fact]
        public void LoggerMarksAnOutgoingLineAndColoursAResult()
        {
            var box = new RichTextBox();
            new RichTextBoxLogger(box).TextOut(RichTextBoxLogger.OUT, "sent", RichTextBoxLogger.RES);

            Assert.Matches(@"^>> \[.+\] sent$", box.Lines[0]);
            box.Select(box.Text.IndexOf("sent"), 4);
            Assert.Equal(Color.Blue, box.SelectionColor);
        }

        [Fact]
        public void ExtendedLinearAddressRaisesTheFollowingData()
        {
            File.WriteAllLines(_hex, new[] { ":020000040800F2", ":02001000AABB89", ":00000001FF" });
            var hex = new HexAdaptor(_hex);
            List<MaskByte> mask = hex.ReadMaskFromHex();

            Assert.Equal(new uint[] { 0x08000010, 0x08000011 }, mask.Select(b => b.GetAddr()));
            Assert.Equal(new byte[] { 0xAA, 0xBB }, mask.Select(b => b.GetValue()));
            Assert.Equal(0x08000011u, hex.MaskMaxAddr);
        }

        [Fact]
        public void FilesThatAreNotIntelHexGiveAnEmptyImage()
        {
            File.WriteAllLines(_hex, new[] { ":0400100011121314A2" });
            Assert.Empty(new HexAdaptor(_hex).ReadMaskFromHex());

            File.WriteAllLines(_hex, new[] { ":0400100011121314A2", "0400100011121314A2", ":00000001FF" });
            Assert.Empty(new HexAdaptor(_hex).ReadMaskFromHex());

            File.WriteAllLines(_hex, new[] { ":0400100011121314A2", ":00000001FF", ":0400" });
            Assert.Empty(new HexAdaptor(_hex).ReadMaskFromHex());

            Assert.Empty(new HexAdaptor(_hex + ".missing").ReadMaskFromHex());
        }

        [Fact]
        public void RecentListMovesReaddedItemsFirstAndDropsTheOldest()
        {
            var recent = new RecentFilesProcessor(ProgName, "RecentFiles");
            recent.ItemAdded += items => { };
            foreach (string item in "abcdefgh".Select(c => c.ToString()))
            {
                recent.AddNewItem(item);
            }
            recent.AddNewItem("c");
            Assert.Equal(new[] { "c", "h", "g", "f", "e", "d", "b", "a" }, recent.GetAllItems());

            recent.AddNewItem("i");
            Assert.Equal(new[] { "i", "c", "h", "g", "f", "e", "d", "b" }, recent.GetAllItems());
            Assert.Equal(recent.GetAllItems(), new RecentFilesProcessor(ProgName, "RecentFiles").GetAllItems());
        }

        private static string RecentDir()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Fenbevel", ProgName);
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
