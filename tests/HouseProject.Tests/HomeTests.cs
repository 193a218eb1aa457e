using System.Threading.Tasks;
using Android.Device;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// On the device from the start: the home screen shows the server's home page settings, its tiles open their
    /// screens, and the side menu follows the login.
    /// </summary>
    public class HomeTests : DeviceTest
    {
        public HomeTests(ServerFixture server) : base(server)
        {
        }

        [Fact]
        public void HomeShowsTheServersSettingsAndItsTilesOpenTheirScreens()
        {
            var home = Phone.Screen();
            Assert.StartsWith("activity: HomeActivity", home);
            Assert.Contains("La tua casa in buone mani", home);
            Assert.Contains("Preventivi, emergenze e scadenze in un'unica app", home);
            Assert.Contains("Richiedi un preventivo", home);

            Assert.StartsWith("activity: OffersActivity", Phone.Tap("btn_promotions"));
            Assert.StartsWith("activity: HomeActivity", Phone.Back());
            Assert.StartsWith("activity: EmergencyRequestActivity", Phone.Tap("btn_emergency"));
            Phone.Back();

            // The deadlines are the user's: a guest is asked to log in, and the login screen opens.
            Assert.Contains("Accedi per continuare", Phone.Tap("btn_deadlines"));
            Assert.StartsWith("activity: LoginActivity", Phone.Tap("btn_right"));
        }

        [Fact]
        public async Task MenuEntriesFollowTheLoginAndTheRequestButtonOpensOneScreen()
        {
            var menu = Phone.Tap("menuBtn");
            Assert.DoesNotContain("ESCI", menu);
            Assert.StartsWith("activity: HomeActivity", Phone.Tap("myRequestView"));

            // One tap emits two actions; a single Back returns home.
            Assert.StartsWith("activity: ServiceRequestActivity", Phone.Tap("requestBtn"));
            Assert.StartsWith("activity: HomeActivity", Phone.Back());

            await Server.SignInAsync("Lucia Verdi");
            Phone.Wait();
            menu = Phone.Tap("menuBtn");
            Assert.Contains("Lucia Verdi", menu);
            Assert.Contains("ESCI", menu);
            Assert.StartsWith("activity: MyRequestActivity", Phone.Tap("myRequestView"));
        }
    }
}
