/*
 * Lazy singleton for plain classes. Instance builds T with its parameterless constructor on first
 * access, Create builds it early, and Exists checks without creating it.
 */
namespace Base
{
    public abstract class Singleton<T> where T : Singleton<T>, new()
    {
        protected static T _instance;

        public static T Instance
        {
            get
            {
                if (Singleton<T>._instance == null)
                {
                    Singleton<T>._instance = new T();
                }

                return Singleton<T>._instance;
            }
        }

        public static void Create()
        {
            if (Singleton<T>._instance == null)
            {
                Singleton<T>._instance = new T();
            }
        }

        public static bool Exists => Singleton<T>._instance != null;
    }
}
