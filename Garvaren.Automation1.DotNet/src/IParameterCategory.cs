namespace Garvaren.Automation1.DotNet
{
}
