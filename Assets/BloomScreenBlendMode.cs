[System.Serializable]
public enum BloomScreenBlendMode : int
{
	Screen = 0,
	Add = 1,
}
