[System.Serializable]
public enum BokehDestination : int
{
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3,
}
