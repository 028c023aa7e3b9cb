/// <summary>
/// Lazily creates one shared T per type argument on the first Instance read, using its
/// parameterless constructor.
/// </summary>
public abstract class BaseSingleton<T>
    where T : new()
{
    private static T m_instance;

    public static T Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new T();
            }
            return m_instance;
        }
    }
}
