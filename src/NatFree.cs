// Imported by Scene_6, Scene_7 and Scene_9, which use nothing from it.
namespace NatFree
{
}
