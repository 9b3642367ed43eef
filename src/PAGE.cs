/// <summary>
/// Pages of the fish menu: the thumbnails have three, the top menu of spawn points two.
/// </summary>
public enum PAGE {
	NUMBER_1,
	NUMBER_2,
	NUMBER_3
}
