/// <summary>
/// Lists the icon themes: Nothing is zero, the themes one to six.
/// </summary>
[System.Serializable()]
public enum IconSet : int {
	Nothing = 0,
	Numbers = 1,
	Food = 2,
	Animals = 3,
	Animals2 = 4,
	Fish = 5,
	FancyIcons = 6,
}
