/*
 * Defines the game's particle presets as static fields of one class, grouped by tile or creature.
 * GrassDeath is the base: most presets come from CloneWithFrames, which takes GrassDeath's clone
 * and swaps only its sprite frames, so they share its spread, lifetime, speed and friction. Three
 * others are written out in full and differ from GrassDeath in their frames and in a Speed and
 * SpeedSpread of 150 instead of 200.
 */
using Impeller;



using static Sprites;

namespace Game
{
    public static class ParticleEffects
    {
        /// <summary>
        /// Static field initializers run in the order they are written, so every field that calls
        /// this must stay below GrassDeath. Placed above it, GrassDeath would still be null here,
        /// and the Clone call would throw during type initialization, making the whole class
        /// unusable.
        /// </summary>
        private static ParticleType CloneWithFrames(Sprite[] frames)
        {
            var t = GrassDeath.Clone();
            // Only Sprites is replaced. Spread, direction, lifetime, speed and friction stay as
            // Clone returns them, so editing GrassDeath's initializer changes every preset built
            // here too.
            t.Sprites = frames;
            return t;
        }



        /// <summary>
        /// Base preset for CloneWithFrames. PositionSpread builds both vectors from SquareSize.X
        /// only, scaled by -0.4 and 0.8; with a SquareSize.X of 100 they are -40 and 80. Speed 200
        /// with SpeedSpread 200, Lifetime 0.5 and AirFriction 5 are inherited by every cloned
        /// preset.
        /// </summary>
        public static readonly ParticleType GrassDeath = new ParticleType()
        {
            Sprites = Tiles.Grass.DeathParticles.Frames,
            ScaleSpread = 1,
            PositionSpread = new Impeller.Rectangle(new Vector2(-GameGlobal.SquareSize.X * 0.4f), new Vector2(GameGlobal.SquareSize.X * 0.8f)),
            Direction = new Degrees(-90),
            DirectionSpread = new Degrees(120),
            AngularVelocitySpread = new Degrees(720),

            Lifetime = 0.5f,
            Speed = 200,
            SpeedSpread = 200,
            AirFriction = 5,
        };

        // Rabbit
        public static readonly ParticleType RabbitDeath = CloneWithFrames(Tiles.Rabbit.DeathParticles.Frames);
        /// <summary>
        /// Like every CloneWithFrames preset, it differs from GrassDeath only in its frames.
        /// </summary>
        public static readonly ParticleType RabbitPoopDeath = CloneWithFrames(Tiles.RabbitPoop.DeathParticles.Frames);

        // Fox
        public static readonly ParticleType FoxDeath = CloneWithFrames(Tiles.Fox.DeathParticles.Frames);

        /// <summary>
        /// Built in full rather than cloned: Speed and SpeedSpread are 150, not GrassDeath's 200,
        /// while the other motion settings match. It does not read GrassDeath, so its place among
        /// the fields does not matter for initialization order; the same holds for DesertBurrow and
        /// FishDeath.
        /// </summary>
        public static readonly ParticleType LemmingBurrow = new ParticleType()
        {
            Sprites = Tiles.Ground.Snow.Particles.Frames,
            ScaleSpread = 1,
            PositionSpread = new Impeller.Rectangle(new Vector2(-GameGlobal.SquareSize.X * 0.4f), new Vector2(GameGlobal.SquareSize.X * 0.8f)),
            Direction = new Degrees(-90),
            DirectionSpread = new Degrees(120),
            AngularVelocitySpread = new Degrees(720),

            Lifetime = 0.5f,
            Speed = 150,
            SpeedSpread = 150,
            AirFriction = 5,
        };

        /// <summary>
        /// Same values as LemmingBurrow except the desert ground frames.
        /// </summary>
        public static readonly ParticleType DesertBurrow = new ParticleType()
        {
            Sprites = Tiles.Ground.Desert.Particles.Frames,
            ScaleSpread = 1,
            PositionSpread = new Impeller.Rectangle(new Vector2(-GameGlobal.SquareSize.X * 0.4f), new Vector2(GameGlobal.SquareSize.X * 0.8f)),
            Direction = new Degrees(-90),
            DirectionSpread = new Degrees(120),
            AngularVelocitySpread = new Degrees(720),

            Lifetime = 0.5f,
            Speed = 150,
            SpeedSpread = 150,
            AirFriction = 5,
        };

        // Lemming
        public static readonly ParticleType LemmingDeath = CloneWithFrames(Tiles.Lemming.DeathParticles.Frames);
        /// <summary>
        /// Uses the BurrowedDeathParticles frames but, as a clone, keeps GrassDeath's speed of 200,
        /// not LemmingBurrow's 150.
        /// </summary>
        public static readonly ParticleType BurrowedLemmingDeath = CloneWithFrames(Tiles.Lemming.BurrowedDeathParticles.Frames);

        // Ox
        public static readonly ParticleType OxDeath = CloneWithFrames(Tiles.Ox.DeathParticles.Frames);

        // Arctic Wolf
        public static readonly ParticleType ArcticWolfDeath = CloneWithFrames(Tiles.Wolf.DeathParticles.Frames);

        // Krill
        public static readonly ParticleType KrillDeath = CloneWithFrames(Tiles.Krill.DeathParticles.Frames);

        // Squid
        public static readonly ParticleType SquidDeath = CloneWithFrames(Tiles.Squid.DeathParticles.Frames);

        // Fish
        public static readonly ParticleType FishDeath = new ParticleType()
        {
            Sprites = Tiles.Tuna.DeathParticles.Frames,
            ScaleSpread = 1,
            PositionSpread = new Impeller.Rectangle(new Vector2(-GameGlobal.SquareSize.X * 0.4f), new Vector2(GameGlobal.SquareSize.X * 0.8f)),
            Direction = new Degrees(-90),
            DirectionSpread = new Degrees(120),
            AngularVelocitySpread = new Degrees(720),

            Lifetime = 0.5f,
            Speed = 150,
            SpeedSpread = 150,
            AirFriction = 5,
        };

        // Fruit
        public static readonly ParticleType FruitDeath = CloneWithFrames(Tiles.Fruit.DeathParticles.Frames);

        // Capybara
        public static readonly ParticleType CapybaraDeath = CloneWithFrames(Tiles.Capybara.DeathParticles.Frames);

        // Monkey
        public static readonly ParticleType MonkeyDeath = CloneWithFrames(Tiles.Monkey.DeathParticles.Frames);

        // Jaguar
        public static readonly ParticleType JaguarDeath = CloneWithFrames(Tiles.Jaguar.DeathParticles.Frames);

        // Squirrel
        public static readonly ParticleType SquirrelDeath = CloneWithFrames(Tiles.Squirrel.DeathParticles.Frames);

        // Hawk
        public static readonly ParticleType HawkDeath = CloneWithFrames(Tiles.Hawk.DeathParticles.Frames);

        // Arctic Fox
        public static readonly ParticleType ArcticFoxDeath = CloneWithFrames(Tiles.ArcticFox.DeathParticles.Frames);

        // Caribou
        public static readonly ParticleType CaribouDeath = CloneWithFrames(Tiles.Caribou.DeathParticles.Frames);

        // Tapir
        public static readonly ParticleType TapirDeath = CloneWithFrames(Tiles.Tapir.DeathParticles.Frames);

        // Anaconda
        public static readonly ParticleType AnacondaDeath = CloneWithFrames(Tiles.Anaconda.DeathParticles.Frames);

        // Acorn
        public static readonly ParticleType AcornDeath = CloneWithFrames(Tiles.Acorn.DeathParticles.Frames);

        // Berries
        public static readonly ParticleType BerriesDeath = CloneWithFrames(Tiles.Berries.DeathParticles.Frames);

        // DesertShrub
        public static readonly ParticleType DesertShrubDeath = CloneWithFrames(Tiles.DesertShrub.DeathParticles.Frames);

        // SavannahGrass
        public static readonly ParticleType SavannahGrassDeath = CloneWithFrames(Tiles.SavannahGrass.DeathParticles.Frames);

        // Insects
        public static readonly ParticleType InsectDeath = CloneWithFrames(Tiles.Insects.DeathParticles.Frames);

        // Wildebeest
        public static readonly ParticleType WildebeestDeath = CloneWithFrames(Tiles.Wildebeest.DeathParticles.Frames);

        // Zebra
        public static readonly ParticleType ZebraDeath = CloneWithFrames(Tiles.Zebra.DeathParticles.Frames);

        // Springbok
        public static readonly ParticleType SpringbokDeath = CloneWithFrames(Tiles.Springbok.DeathParticles.Frames);

        // Jerboa
        public static readonly ParticleType JerboaDeath = CloneWithFrames(Tiles.Jerboa.DeathParticles.Frames);
    }
}
