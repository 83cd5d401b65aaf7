/*
 * Destroys its own game object once the first ParticleSystem found on it or its children has
 * stopped, checking every frame after Start.
 */
using UnityEngine;

/**
 * 特效自动销毁
 */


namespace Sky.Privirex
{
    public class ParticleDestroy : MonoBehaviour
    {
        private ParticleSystem particle;

        private void Start()
        {
            particle = this.transform.GetComponentInChildren<ParticleSystem>();
        }

        private void Update()
        {
            if( this.particle != null && particle.isStopped )
            {
                GameObject.Destroy(this.gameObject);
            }
        }

    }
}
