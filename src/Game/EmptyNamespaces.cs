// Only here so the namespace exists for MissionTypes.8.cs's using directive.
namespace Game.Mission
{
}

// Only here so the namespace exists for MissionTypes.8.cs's using directive.
namespace Uniblack
{
}
