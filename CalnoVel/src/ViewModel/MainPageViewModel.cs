namespace CalnoVel.ViewModel;

/// <summary>
/// The Shell's binding context; the Shell binds nothing of it.
/// </summary>
public class MainPageViewModel
{
}
