/// <summary>
/// Game-wide flags. Gogo asks every living civilian to stop and crouch; the first gogo to see it
/// clears it.
/// </summary>
public static class GameManager
{
	public static bool Gogo;
}
