namespace LanveDor.Tests.Phone
{
    /// <summary>Each brand app starts on the phone (App.OnStart, the start-up flow) and shows the login page.</summary>
    public class StartTests
    {
        [Theory]
        [InlineData("RendaDex")]
        [InlineData("BrameLix")]
        public void TheBrandStartsOnTheLoginPage(string brand)
        {
            using var phone = new PhoneHarness(brand);

            var screen = phone.WaitFor("Welcome! Please sign in.");
            Assert.Contains("[Username: ]", screen);
            // Lines starting "! " are what went wrong while starting; none may appear.
            Assert.DoesNotContain(phone.FirstScreen.Split('\n'), line => line.StartsWith("! "));

            // The typed text is echoed in the field.
            Assert.Contains("[Username: jane.doe]", phone.Execute("type Username jane.doe"));
        }
    }
}
