/*
 * Asset holding the face-part textures, loaded through ScriptableSingleton from
 * Singletons/RandomFacesConfig in Resources. Each part class pairs a texture with Vector2
 * positions, and the position names recur across parts. noseBridgePos appears on faces, noses and
 * eyes; foreheadPos on faces and hair; neckPos on faces, uniforms and details; and topLipPos on
 * noses, mouths and mustaches.
 */
using UnityEngine;

namespace Base
{
    [CreateAssetMenu(fileName = "RandomFacesConfig", menuName = "Singleton/RandomRacesConfig")]
    public class RandomFacesConfig : Base.ScriptableSingleton<RandomFacesConfig>
    {
        [System.Serializable]
        public class NoseConfig
        {
            public Texture2D texture;
            public Vector2 noseBridgePos;
            public Vector2 topLipPos;
        }

        [System.Serializable]
        public class FaceConfig
        {
            public Texture2D texture;
            public Vector2 noseBridgePos;
            public Vector2 foreheadPos;
            public Vector2 neckPos;
        }

        [System.Serializable]
        public class HairConfig
        {
            public Texture2D texture;
            public Vector2 foreheadPos;
        }

        [System.Serializable]
        public class UniformConfig
        {
            public Texture2D texture;
            public Vector2 neckPos;
        }

        [System.Serializable]
        public class MouthConfig
        {
            public Texture2D texture;
            public Vector2 topLipPos;
        }

        [System.Serializable]
        public class MustacheConfig
        {
            public Texture2D texture;
            public Vector2 topLipPos;
        }

        /// <summary>
        /// The only part class with two textures: texture2 has its own texture2Offset, and
        /// spacingRange is stored as a Vector2.
        /// </summary>
        [System.Serializable]
        public class EyesConfig
        {
            public Texture2D texture;
            public Texture2D texture2;

            public Vector2 noseBridgePos;
            public Vector2 texture2Offset;
            public Vector2 spacingRange;
        }

        [System.Serializable]
        public class DetailsConfig
        {
            public Texture2D texture;
            public Vector2 neckPos;
        }

        /// <summary>
        /// The arrays are filled in the inspector and serialized with the asset; they have no
        /// public accessors here.
        /// </summary>
        [SerializeField]
        private FaceConfig[] faces;

        [SerializeField]
        private NoseConfig[] noses;

        [SerializeField]
        private HairConfig[] hairs;

        [SerializeField]
        private UniformConfig[] uniforms;

        [SerializeField]
        private MouthConfig[] mouths;

        [SerializeField]
        private MustacheConfig[] mustaches;

        [SerializeField]
        private EyesConfig[] eyes;

        [SerializeField]
        private DetailsConfig[] details;
    }
}
