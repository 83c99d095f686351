using Xunit;

public class GameTests
{
	[Fact]
	public void StartButtonLoadsTheGame()
	{
		Program.Begin();
		Assert.StartsWith("game\nGameManager", Program.Run("click"));
	}
}
