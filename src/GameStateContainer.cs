/// <summary>
/// Nests the GameState enum, numbered Ready 0 through End 3.
/// </summary>
public class GameStateContainer
{
    public enum GameState
    {
        Ready = 0,
        Play,
        Pause,
        End,
    }
}
