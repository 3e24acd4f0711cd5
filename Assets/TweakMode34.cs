[System.Serializable]
public enum TweakMode34 : int
{
	Basic = 0,
	Complex = 1,
}
