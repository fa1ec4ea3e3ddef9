using UnityEngine;

namespace Herbalist.Functions
{
    public static class ShaderReplacer
    {
        /// <summary>
        /// A bundle's materials carry copies of the game's shaders that don't render in the game;
        /// each is swapped for the game's own shader of the same name.
        /// </summary>
        public static void Replace(GameObject gameObject)
        {
            foreach (Renderer renderer in gameObject.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.sharedMaterials)
                {
                    Shader shader = Shader.Find(material.shader.name);
                    if (shader != null)
                    {
                        material.shader = shader;
                    }
                }
            }
        }
    }
}
