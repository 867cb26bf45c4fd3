using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fenbevel.Tests
{
    /// <summary>
    /// The jobs through the main window and its menu, as a user runs them.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        // 20 bytes, 01..14, at 0x0000..0x0013.
        private static readonly string[] Image =
        {
            ":100000000102030405060708090A0B0C0D0E0F1068", ":0400100011121314A2", ":00000001FF"
        };

        private readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MainFormTests()
        {
            // The window keeps its recent list under the tests' own name, not the program's.
            Properties.Settings.Default["ProgName"] = "Fenbevel.Tests";
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void LogShowsPrefixTimeAndColourAndClears()
        {
            var form = new frmMain(false);
            RichTextBox log = Log(form);
            string missing = Path.Combine(_dir, "missing.hex");
            form.OpenHexFile(missing);

            Assert.Equal("Fenbevel.Tests", form.Text);
            Assert.Matches(@"^<< \[.+\] Программатор подключен\.$", log.Lines[0]);
            Assert.Equal(Color.Green, ColourOf(log, "Программатор подключен."));
            Assert.Matches(@"^  \[.+\] Файл не прочитан как Intel HEX: " + Regex.Escape(missing) + "$", log.Lines[1]);
            Assert.Equal(Color.Red, ColourOf(log, "Файл не прочитан"));

            Menu(form, "Журнал", "Очистить").PerformClick();
            Assert.Equal("", log.Text);

            form.Show();
            Menu(form, "Файл", "Выход").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void OpenedFileIsListedAndKeptWhenTheNextIsNotHex()
        {
            var form = new frmMain(false);
            string hex = WriteFile("fw.hex", Image);
            form.OpenHexFile(hex);
            form.OpenHexFile(WriteFile("notes.txt", "not a hex file", ":00000001FF"));

            ToolStripItem recent = Menu(form, "Файл", "Последние файлы").DropDownItems[0];
            Assert.Equal(hex, recent.Text);
            recent.PerformClick();
            string text = Log(form).Text;
            Assert.Equal(2, Regex.Matches(text, "Файл загружен: " + Regex.Escape(hex) +
                ", 20 байт, последний адрес 0x00000013").Count);
            Assert.Contains("Файл не прочитан как Intel HEX: " + Path.Combine(_dir, "notes.txt"), text);

            Menu(form, "Микросхема", "Запись").PerformClick();
            Menu(form, "Микросхема", "Чтение").PerformClick();
            string[] dump = Log(form).Lines.Where(l => Regex.IsMatch(l, @"\] [0-9A-F]{4}: ")).ToArray();
            Assert.Equal(16, dump.Length);
            Assert.EndsWith("0000: 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F 10", dump[0]);
            Assert.EndsWith("0010: 11 12 13 14 FF FF FF FF FF FF FF FF FF FF FF FF", dump[1]);
            Assert.EndsWith("00F0: FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF", dump[15]);
        }

        [Fact]
        public void WriteVerifyEraseAndBreakAreLogged()
        {
            var form = new frmMain(false);
            RichTextBox log = Log(form);
            form.OpenHexFile(WriteFile("fw.hex", Image));
            Menu(form, "Микросхема", "Запись").PerformClick();
            Menu(form, "Микросхема", "Верификация").PerformClick();
            Assert.Contains("Запись завершена.", log.Text);
            Assert.Equal(Color.Green, ColourOf(log, "Верификация выполнена."));

            Menu(form, "Журнал", "Очистить").PerformClick();
            Menu(form, "Микросхема", "Стирание").PerformClick();
            Menu(form, "Микросхема", "Верификация").PerformClick();
            Menu(form, "Микросхема", "Отмена").PerformClick();
            Assert.Equal(Color.Black, ColourOf(log, "Стирание..."));
            Assert.Contains("Стирание выполнено.", log.Text);
            Assert.Equal(Color.Red, ColourOf(log, "Ошибка верификации."));
            Assert.Equal(20, log.Lines.Count(l => l.Contains(", прочитано 0xFF")));
            Assert.Contains("0x00000013: записано 0x14, прочитано 0xFF", log.Text);
            Assert.Contains("Действие отменено.", log.Text);
        }

        [Fact]
        public void ByteBeyondTheChipFailsTheWrite()
        {
            var form = new frmMain(false);
            form.OpenHexFile(WriteFile("big.hex", ":01010000AA54", ":00000001FF"));
            Menu(form, "Микросхема", "Запись").PerformClick();

            Assert.Equal(Color.Red, ColourOf(Log(form), "Ошибка записи."));
            Assert.DoesNotContain("Запись завершена.", Log(form).Text);
        }

        [Fact]
        public void DebugLinesOnlyInADebugSession()
        {
            var debug = new frmMain(true);
            Menu(debug, "Микросхема", "Стирание").PerformClick();
            Assert.Equal(Color.Gray, ColourOf(Log(debug), "Programmator: Erase"));

            Assert.DoesNotContain("Programmator:", Log(new frmMain(false)).Text);
        }

        private string WriteFile(string name, params string[] lines)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        private static RichTextBox Log(Form form)
        {
            return form.Controls.OfType<RichTextBox>().Single();
        }

        private static ToolStripMenuItem Menu(Form form, string top, string item)
        {
            var menu = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == top);
            return menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == item);
        }

        private static Color ColourOf(RichTextBox log, string text)
        {
            log.Select(log.Text.IndexOf(text), text.Length);
            return log.SelectionColor;
        }
    }
}
