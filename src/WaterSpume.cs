/*
 * Spawns foam as flat quads around this object while a body with a rigidbody stays inside its
 * trigger collider, and draws all of them as one mesh. OnTriggerStay finds the body through
 * GetComponentRigidBody and passes its position, bounds and speed to AddFoamParticles, which
 * writes into the foam ring buffer at index. Update ages, moves and grows every slot each frame
 * and rebuilds the mesh from the live ones. Both depend on Start having allocated the buffer and
 * the mesh.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// One foam quad: pos is its centre relative to the spume object, ext its half-diagonal in the XZ
/// plane, and intensity its brightness and remaining life, counting down from startIntensity.
/// </summary>
[System.Serializable]
public class FoamParticle
{
    public Vector3 pos;
    public Vector3 velo;
    public Vector3 ext;
    public float intensity;
    public float startIntensity;
}

[System.Serializable]
public class WaterSpume : MonoBehaviour
{
    public int maxParticles = 1024;
    public float maxLife = 16;

    private int index = 0;

    public FoamParticle[] foam;

    public virtual void Start()
    {
        GetComponent<Collider>().isTrigger = true;
        foam = new FoamParticle[maxParticles];
        for(int i = 0; i < maxParticles; i++)
            foam[i] = new FoamParticle();
        if ((GetComponent(typeof(MeshFilter)) as MeshFilter).mesh == null)
            (GetComponent(typeof(MeshFilter)) as MeshFilter).mesh = new Mesh();
    }

    public virtual void AddFoamParticles(Vector3 pos, Vector3 ext, float intensity)
    {
        pos -= transform.position;
        pos.y = 0;
        ext.y = 0;
        intensity = Mathf.Clamp01(intensity);
        // The square root damps large objects; below 1 it also scales intensity down, so small
        // objects make less foam.
        var area = Mathf.Sqrt(ext.magnitude);
        if (area < 1)
            intensity *= area;
        // Expected particle count this frame, with the fractional part becoming one extra particle
        // at that probability: intensity 0.5, area 2 and a 0.02 s frame give 1.0, while 1.3 gives
        // 1 plus a 30% chance of 2.
        var num = intensity * area * Time.deltaTime * 50;
        var count = (int)Mathf.Floor(num);
        count += (num - count) > UnityEngine.Random.value ? 1 : 0;

        for(; count > 0; count--)
        {
            var v = UnityEngine.Random.insideUnitSphere;
            v.y = 0;

            foam[index].pos = pos + Vector3.Scale(v, ext);
            foam[index].velo = v * intensity;
            foam[index].intensity = UnityEngine.Random.value * intensity;
            foam[index].startIntensity = foam[index].intensity;
            // Random flat direction 1 to 2.5 times area long; zeroing y after picking on the unit
            // sphere can shorten it.
            foam[index].ext = UnityEngine.Random.onUnitSphere * (1.0f + 1.5f * UnityEngine.Random.value) * area;
            foam[index].ext.y = 0;
            // Wrapping makes the buffer overwrite the oldest foam once it is full.
            index = (index + 1) % maxParticles;
        }
    }

    public virtual void Update()
    {
        var num = 0;

        for(int i = 0; i < maxParticles; i++)
        {
            // Intensity drops by 1 per maxLife seconds, so a particle spawned at 1 lives 16
            // seconds with the defaults.
            foam[i].intensity -= Time.deltaTime / maxLife;

            if (!(foam[i].intensity <= 0))
            {
                foam[i].pos += foam[i].velo * Time.deltaTime;
                var m = foam[i].ext.magnitude;
                // This adds 0.5 per second to the length, since m times (1 + 0.5dt/m) is m +
                // 0.5dt.
                foam[i].ext *= 1.0f + Time.deltaTime * 0.5f / m;
                num++;
            }
        }

        var verts = new Vector3[num * 4];
        var colors = new Color[num * 4];
        var uvs = new Vector2[num * 4];
        var tris = new int[num * 6];

        num = 0;

        for(int i = 0; i < maxParticles; i++)
        {
            if (foam[i].intensity <= 0)
                continue;
            var ext = foam[i].ext;
            // ext turned 90 degrees in the XZ plane; corners at plus and minus ext and cext form a
            // square.
            var cext = new Vector3(ext.z, 0, -ext.x);
            verts[num * 4 + 0] = foam[i].pos + ext;
            verts[num * 4 + 1] = foam[i].pos + cext;
            verts[num * 4 + 2] = foam[i].pos - ext;
            verts[num * 4 + 3] = foam[i].pos - cext;

            var exti = foam[i].intensity;
            // Fades a new particle in over its first 0.03 of intensity loss, 0.48 s at maxLife 16:
            // start 0.8 and now 0.785 give a factor of 0.5.
            if (foam[i].startIntensity - exti < 0.03f)
                exti *= (foam[i].startIntensity - exti) / 0.03f;
            
            colors[num * 4 + 0] = 0.5f * new Color(exti, exti, exti, 1);
            colors[num * 4 + 1] = 0.5f * new Color(exti, exti, exti, 1);
            colors[num * 4 + 2] = 0.5f * new Color(exti, exti, exti, 1);
            colors[num * 4 + 3] = 0.5f * new Color(exti, exti, exti, 1);
            uvs[num * 4 + 0] = new Vector2(0, 0);
            uvs[num * 4 + 1] = new Vector2(1, 0);
            uvs[num * 4 + 2] = new Vector2(1, 1);
            uvs[num * 4 + 3] = new Vector2(0, 1);

            // Two triangles, 0-1-2 and 0-2-3, wound the same way, cover the quad.
            tris[num * 6 + 0] = num * 4 + 0;
            tris[num * 6 + 1] = num * 4 + 1;
            tris[num * 6 + 2] = num * 4 + 2;
            tris[num * 6 + 3] = num * 4 + 0;
            tris[num * 6 + 4] = num * 4 + 2;
            tris[num * 6 + 5] = num * 4 + 3;

            num++;
        }

        var mesh = (GetComponent(typeof(MeshFilter)) as MeshFilter).mesh;
        // Clearing first lets a vertex array of a different size be assigned without clashing with
        // the old triangle indices.
        mesh.Clear();
        mesh.vertices = verts;
        mesh.triangles = tris;
        mesh.colors = colors;
        mesh.uv = uvs;
    }

    public virtual Rigidbody GetComponentRigidBody(System.Object cmp)
    {
        // Reads properties by name at run time and, if there is no rigidbody, recurses to the
        // transform's parent, giving null past the root.
        if (!RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(cmp, "rigidbody"), null))
            return (Rigidbody)RuntimeServices.Coerce(UnityRuntimeServices.GetProperty(cmp, "rigidbody"), typeof(Rigidbody));

        return RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(cmp, "transform"), "parent"), null) ? null : GetComponentRigidBody(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(cmp, "transform"), "parent"));
    }

    public virtual void OnTriggerStay(System.Object other)
    {
        var rigidBody = GetComponentRigidBody(other);

        if (rigidBody != null)
        {
            var position = (Vector3)UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(other, "transform"), "position");
            // Intensity is 5% of the speed, so 20 units per second reaches the clamp at 1.
            AddFoamParticles(position, (Vector3)UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(other, "bounds"), "extents"), rigidBody.velocity.magnitude * 0.05f);
        }
    }

    public virtual void Main()
    {
        new RequireComponent(typeof(BoxCollider));
        new RequireComponent(typeof(MeshFilter));
        new RequireComponent(typeof(MeshRenderer));
    }
}
