using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Zombominous;

namespace QualeNix
{
    // An enemy helicopter: body, two propellers, the fire shown while it falls, and its bullets
    public class HeliCop
    {
        public SunburnObject hCop;
        public SunburnObject topPropeller;
        public SunburnObject frontPropeller;
        public SunburnObject fireEff;
        public List<Bullet> ammoBullets = new List<Bullet>();

        public bool IsAlive;
        public bool IsItCollapsing;
        public bool IsItMovingUpward;
        public bool IsPlayerLocked;
        public float Health = 100f;

        // Vertical patrol step per frame (UpdateTheHelis patrols between y 80 and 720)
        public Vector3 speed = new Vector3(0, 1f, 0);

        // Propeller spin per frame: the main rotor about Y, the tail rotor about X
        public Vector3 topPropRotSpeed = new Vector3(0, 0.5f, 0);
        public Vector3 frontPropRotSpeed = new Vector3(0.5f, 0, 0);

        // Tail rotor offset from the body, as the loaders first place it
        public Vector3 frontPropOffset = new Vector3(-1f, 8f, 80.5f);

        // Spin per frame while it falls
        public Vector3 heliRot = new Vector3(0, 0.05f, 0);

        public Vector3 collapsingStartVec;
        public int randomCollapseRot;

        public HeliCop(Model bodyModel, Model topPropellerModel, Model frontPropellerModel, Model fireModel)
        {
            hCop = new SunburnObject(bodyModel);
            topPropeller = new SunburnObject(topPropellerModel);
            frontPropeller = new SunburnObject(frontPropellerModel);
            fireEff = new SunburnObject(fireModel);
        }
    }
}
