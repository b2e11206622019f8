using UnityEngine;

namespace Base
{
    public class PlatformConditionalActive : MonoBehaviour
    {
        [SerializeField]
        private GameObject pcParent;
        [SerializeField]
        private GameObject psParent;
        [SerializeField]
        private GameObject xbParent;

        private void Awake()
        {
            if (pcParent)
                pcParent.SetActive(false);
            if (psParent)
                psParent.SetActive(false);
            if (xbParent)
                xbParent.SetActive(false);

#if UNITY_STANDALONE
            if (pcParent)
                pcParent.SetActive(true);
#elif UNITY_PS4
            if (psParent)
                psParent.SetActive(true);
#elif UNITY_GAMECORE
            if (xbParent)
                xbParent.SetActive(true);
#endif
        }
    }
}
