[System.Serializable]
public enum HDRBloomMode : int
{
	Auto = 0,
	On = 1,
	Off = 2,
}
