using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartShowsTheMainMenu()
	{
		Launch();
		string screen = Screen();
		Assert.Contains("Level: 1", screen);
		Assert.Contains("Exp: 0%", screen);
		foreach (string button in new[] { "Start", "Options", "Statistics", "Shop", "Achievements", "Journal", "Black store", "Exit", "Special Sale!" })
			Assert.Contains("] " + button, screen);
		Assert.Empty(Errors);
	}
}
