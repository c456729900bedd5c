/*
 * Uploads a binary filter bank to the stubbed module through the Configuation window's
 * write-filter menu item, reads it back through the read-filter item, and compares the bytes. File
 * names passed to Forms.Answer answer the file dialogs that these menu items open. With no name
 * given, the write sends nothing. Banks of 20, 40 and 105 bytes are tested, the last written in
 * several sections.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UART2CAN_Utility.Tests
{
    public class FilterBankTests : ModuleTest
    {
        private const string SettingOK = "Setting OK. All setting will take effect after rebooting the module.";

        /// <summary>
        /// Writes a temporary bank whose bytes are i*7 truncated to a byte, so neighbouring bytes
        /// differ and a misplaced section would show; the random name keeps concurrent tests from
        /// sharing a file.
        /// </summary>
        private static string BankFile(int size)
        {
            string path = Path.Combine(Path.GetTempPath(), "bank" + size + "_" + Path.GetRandomFileName() + ".flt");
            File.WriteAllBytes(path, Enumerable.Range(1, size).Select(i => (byte)(i * 7)).ToArray());
            return path;
        }

        /// <summary>
        /// Saves the module's bank to a new temporary file through the read item and returns that
        /// file's bytes.
        /// </summary>
        private static byte[] ReadFilter(Configuation configuration)
        {
            string saved = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".flt");
            Forms.Answer(() => Forms.Click(Forms.MenuItem(configuration, "readFilterToolStripMenuItem")), saved);
            return File.ReadAllBytes(saved);
        }

        [Fact]
        public void WriteFilterUploadsASeveralSectionBankAndReadFilterGivesItBack()
        {
            Configuation configuration = OpenConfiguration();
            // Six sections, the last of 5 bytes: more records than 200 characters hold.
            string bank = BankFile(105);

            var texts = Forms.Answer(() => Forms.Click(Forms.MenuItem(configuration, "writeFilterToolStripMenuItem")), bank);

            Assert.Equal(new[] { SettingOK }, texts);
            Assert.Equal(File.ReadAllBytes(bank), ReadFilter(configuration));
        }

        [Fact]
        public void CancellingTheFileDialogSendsNothingAndLeavesTheWindowUsable()
        {
            Configuation configuration = OpenConfiguration();

            var texts = Forms.Answer(() => Forms.Click(Forms.MenuItem(configuration, "writeFilterToolStripMenuItem")));

            Assert.Empty(texts);
            // The Setting button remains enabled, showing that the cancelled write left the window
            // usable.
            Assert.True(Forms.Find<Button>(configuration, "btnSettingModule").Enabled);
        }

        [Fact]
        public void AOneSectionBankIsWrittenOnceAndCanBeWrittenAgainAfterARead()
        {
            Configuation configuration = OpenConfiguration();
            // Two one-section banks written in turn, with a read in between, show that a second
            // write replaces the first bank.
            string first = BankFile(20), second = BankFile(40);

            Forms.Answer(() => Forms.Click(Forms.MenuItem(configuration, "writeFilterToolStripMenuItem")), first);
            Assert.Equal(File.ReadAllBytes(first), ReadFilter(configuration));
            var texts = Forms.Answer(() => Forms.Click(Forms.MenuItem(configuration, "writeFilterToolStripMenuItem")), second);

            Assert.Equal(new[] { SettingOK }, texts);
            Assert.Equal(File.ReadAllBytes(second), ReadFilter(configuration));
        }
    }
}
