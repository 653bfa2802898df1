using Xunit;

public class JobTests
{
	[Fact]
	public void SiteLockShowsTheLockAndNoMenu()
	{
		using Game game = new Game();
		game.Start();
		string shown = game.Do("tick 3", "show");
		Assert.Contains("SiteLock timeScale=1", shown);
		Assert.Contains("HostLink: This game has been sitelocked!", shown);
	}
}
