/// <summary>
/// A callback that takes an integer index and returns any object.
/// </summary>
public delegate object GameObjectGetter(int index);
