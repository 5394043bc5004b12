/// <summary>
/// Game options shared by every scene: two players until the calibration screen says otherwise.
/// </summary>
public class Options
{
	public bool TwoPlayers = true;

	private static Options instance;

	public static Options GetInstance()
	{
		if( instance == null )
		{
			instance = new Options();
		}
		return instance;
	}
}
