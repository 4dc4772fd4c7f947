// Only here so the namespace exists for MissionTypes.Savannah.BombPowerChecks.cs's using directive.
namespace Game.Mission
{
}

// Only here so the namespace exists for MissionTypes.Savannah.BombPowerChecks.cs's using directive.
namespace Uniblack
{
}
