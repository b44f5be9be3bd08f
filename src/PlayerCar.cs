/// <summary>
/// Values are distinct powers of two, so several cars can be combined bitwise, for example 1 | 4 =
/// 5.
/// </summary>
public enum PlayerCar
{
    None = 0,
    Audi = 1,
    Bugatti = 2,
    Ford = 4,
    Lamborghini = 8,
    Porshe = 16,
    ADP = 32,
    Bullet = 64,
    ForceZ = 128,
    Hound = 256,
    Juggernaut = 512,
    PetiteXS = 1024,
    Rhino = 2048,
    Spear = 4096,
    Sunny = 8192,
    Bandit = 16384,
    Bison = 32768,
    HoundM = 65536,
    Tiger = 131072,
    Missile = 262144,
}
