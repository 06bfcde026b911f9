/// <summary>
/// Lists equipment kinds numbered 0 to 6, where 0 means None.
/// </summary>
public enum EquipType
{
	None = 0,
	Weapon = 1,
	Head = 2,
	Armor = 3,
	BackPack = 4,
	Foot = 5,
	FPSItemView = 6
}
