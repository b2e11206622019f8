/*
 * Opens the debug console with F1 and asks for Help, then checks that the command list shows on
 * screen and that player 0's agent is the scene's PlayerAgent.
 */
using Xunit;

namespace Base.Tests
{
    public class StartTests
    {
        [Fact]
        public void ConsoleOpensWithF1AndListsCommandsOnHelp()
        {
            Game.Start();
            Game.Key("f1");
            Game.Type("Help");
            string screen = UnityEngine.Host.ScreenText();
            Assert.Contains("UnlockAchievement (Unlocks title-specific achievement)", screen);
            Assert.Same(PlayersManager.GetPlayerAgent(0), UnityEngine.Object.FindObjectOfType<PlayerAgent>());
        }
    }
}
