/// <summary>Named by the turret's declarations only.</summary>
public enum EAmmoType
{
}
