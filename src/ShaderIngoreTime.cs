/*
 * Each frame writes a _RealTime vector built from Time.realtimeSinceStartup into a material, so
 * the shader animation runs regardless of Time.timeScale. Awake picks the material once, and
 * Update rewrites the vector.
 */
using UnityEngine;



public class ShaderIngoreTime:MonoBehaviour
{
    Material mat;
    UITexture tex;

    //_RealTime	the vector4	它的x, y, z, w内容将分别是t / 20, t, t * 2, t * 3，
    //也就是说xyzw里面都是四倍差异的时间，相比_Time，
    //这样可以在制作自然晃动的效果时避免因为呈周期性而造成的僵硬感

    Vector4 timeVec;
    private void Awake()
    {
        tex=transform.GetComponent<UITexture>();
        if(tex==null)
            mat = transform.GetComponent<Renderer>().material;
        else
            mat = tex.material;
    }
    private void Update()
    {
        float gloatime = Time.realtimeSinceStartup;
        // At t = 40 s the vector is (2, 40, 80, 120).
        timeVec.x = gloatime / 20f;
        timeVec.y = gloatime;
        timeVec.z = gloatime * 2;
        timeVec.w = gloatime * 3;
        mat.SetVector("_RealTime",timeVec);

        if (tex != null)
        {
            tex.enabled = false;
            tex.enabled = true;
        }
    }
}
