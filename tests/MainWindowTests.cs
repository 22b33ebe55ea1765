// The program's main window starts with the shipped settings and translations (issue: the program starts).
using System.Windows.Forms;
using Xunit;

public class MainWindowTests
{
    [Fact]
    public void StartLoadsAndTranslatesThenOffersFirstPlant()
    {
        using (Gui gGui = new Gui())
        {
            Assert.Equal("Plant Monitor V2.0", Gui.Do(() => gGui.Form.Text));
            Assert.Equal("Einstellungen", gGui.Get<TabPage>("gui_tabPageSettings").Text);
            Assert.Contains("Es wurde noch keine PV-Anlage angelegt. Möchten Sie jetzt eine anlegen?", Gui.Messages);
        }
    }
}
