/// <summary>
/// Opens the play panel for a map level; implemented by MapUIController.
/// </summary>
public interface IMapUIInterface
{
	void ShowUIPlay(int level);
}
