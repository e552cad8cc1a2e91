/// <summary>
/// The base of the managers that AppFacade adds at start and hands out by name.
/// </summary>
public class Manager : Base
{
}
