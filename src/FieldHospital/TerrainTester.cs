/*
 * Editor aid that previews a terrain's heightmap and alphamap textures as flat quads stacked above
 * it. Load replaces the previous container object. CreateQuad then makes one quad per texture,
 * sized to the terrain's width and length.
 */
using UnityEngine;

namespace FieldHospital{
    public class TerrainTester : MonoBehaviour{
        [SerializeField] private Terrain t;
        [SerializeField] private Transform container;
        
        [ContextMenu("Load")]
        void Load()
        {
            if(container)DestroyImmediate(container.gameObject);
            container = new GameObject().transform;
            container.SetParent(transform);
            
            int spacing = 8;
            CreateQuad(t.terrainData.heightmapTexture,spacing);
            for (var i = 0; i < t.terrainData.alphamapTextures.Length; i++){
                // Alphamaps sit 16, 24, 32 units up, above the heightmap at 8.
                CreateQuad(t.terrainData.alphamapTextures[i],spacing*(i+2));
            }
        }

        private void CreateQuad(Texture tex, int offsetY){
            var plane = GameObject.CreatePrimitive(PrimitiveType.Quad);
            plane.GetComponent<MeshRenderer>().material.mainTexture = tex;
            var scale = new Vector3(t.terrainData.size.x,t.terrainData.size.z,1);
            plane.transform.localScale = scale;
            plane.transform.eulerAngles = Vector3.right*90;
            // Half the terrain size centres the quad over the terrain, then y is replaced by the
            // offset. For example, a 1000 by 1000 terrain gets quads at (500, offset, 500) from
            // its origin.
            var pos = t.terrainData.size/2;
            pos.y = offsetY;
            plane.transform.position = t.transform.position+pos;
            plane.transform.SetParent(container);

        }
    }
}
