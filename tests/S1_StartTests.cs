/*
 * Drives the start screen: clicking a menu button must hide the menu and open that mode in its
 * starting state, and closing the mode must bring up a new menu instance.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORVELIX.Tests
{
    public class S1_StartTests
    {
        [Fact]
        public void Menu_opens_each_mode_and_closing_a_mode_shows_a_fresh_menu()
        {
            Menu menu = new Menu();
            menu.Show();
            ((Button)menu.Controls.Find("DD_Button", false)[0]).PerformClick();

            DD dd = Priv.Open<DD>();
            Assert.NotNull(dd);
            Assert.False(menu.Visible);
            Control panel1 = Priv.Get<Panel>(dd, "panel1");
            for (int i = 0; i < 50; i++)
            {
                // Single needs exactly one direct child per name, so Back_Image0 through
                // Back_Image49 must each exist once.
                Assert.Single(panel1.Controls.Find("Back_Image" + i, false));
            }
            Assert.All(Priv.Get<string[]>(dd, "Command_No"), c => Assert.Equal("-1", c));

            dd.Close();
            Menu fresh = Priv.Open<Menu>();
            Assert.NotNull(fresh);
            // A different instance shows the hidden menu was not simply shown again.
            Assert.NotSame(menu, fresh);
            Priv.Stop(dd);

            ((Button)fresh.Controls.Find("Fro_Button", false)[0]).PerformClick();
            Fro fro = Priv.Open<Fro>();
            Assert.NotNull(fro);
            Assert.Equal(4, Priv.Get<ComboBox>(fro, "Routine_Combo").Items.Count);
            fro.Close();
            Priv.Stop(fro);
            Menu third = Priv.Open<Menu>();
            Assert.NotSame(fresh, third);
            third.Dispose();
        }
    }
}
