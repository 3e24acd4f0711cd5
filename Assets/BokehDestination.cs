/// <summary>
/// Serializable options; BackgroundAndForeground's value 3 equals Background 1 plus Foreground 2.
/// </summary>
[System.Serializable]
public enum BokehDestination
{
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3,
}
