using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// Delegate for fire projectile collisions
    /// </summary>
    /// <param name="script">Script that collided</param>
    /// <param name="pos">Position of the collision</param>
    public delegate void FireProjectileCollisionDelegate(FireProjectileScript script, Vector3 pos);

    /// <summary>
    /// Delegate for meteor swarm collisions
    /// </summary>
    /// <param name="script">Meteor swarm script</param>
    /// <param name="meteor">Meteor game object that collided</param>
    public delegate void MeteorSwarmCollisionDelegate(MeteorSwarmScript script, GameObject meteor);

    /// <summary>
    /// Interface that allows fire projectiles
    /// </summary>
    public interface ICollisionHandler
    {
        /// <summary>
        /// Receives the object involved and Unity's Collision data for the contact.
        /// </summary>
        void HandleCollision(GameObject obj, Collision c);
    }
}
