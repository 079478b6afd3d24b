namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Object-file variable kinds: ProgramGlobal is 1, Stack is 2 and Reference is 3.
  /// </summary>
  public enum ObjectFileVariableType
  {
    ProgramGlobal = 1,
    Stack,
    Reference,
  }
}
