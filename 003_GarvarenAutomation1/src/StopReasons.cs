namespace Garvaren.Automation1
{
}
