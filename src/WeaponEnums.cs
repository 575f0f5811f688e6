/// <summary>
/// Weapon setup choices: firing mode, bullet-hole lookup, damage kind, NavMode, projectile kind,
/// target motion and weapon kind.
/// </summary>
public enum Auto {Full, Semi};

public enum BulletHoleSystem {Tag, Material, Physic_Material};

public enum DamageType {Direct, Explosion};

public enum NavMode {Third, Cockpit, None};

public enum ProjectileType {Standard, Seeker, ClusterBomb};

public enum TargetBehavior {Static, Moving, Flying};

public enum WeaponType {Projectile, Raycast, Beam};
