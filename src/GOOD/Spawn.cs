using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GOOD
{
    class Spawn
    {
        /// <summary>
        /// erstellen einer statischen Methode
        /// </summary>
        public static void BeginLevelSpawn(ref Level level, ref Tile tilemap, ref int actualLevel, ref int deathCount, 
            Human[] humans, int TILE_LENGTH_PIX, int TILE_WIDTH_AMOUNT, int TILE_HEIGHT_AMOUNT, MediaManager textureManager, ref TrapAndWeapon [] trapAndWeapons, ref int timeLevel, ref Key key, ref Fog [] fogs, ref Pressureplate [] pressureplates)
        {
            // Starting a game always resets to the first level and clears the death count. The
            // reset happens after DecLevel, so any change DecLevel makes to deathCount is
            // overwritten.
            actualLevel = 0; // angeben das man im ersten Level ist
            DeclarationLevel.DecLevel(ref level, actualLevel, ref deathCount, humans, TILE_LENGTH_PIX, textureManager, ref trapAndWeapons, ref key, ref fogs, ref pressureplates);   // Level Deklaration initialisieren
            // The collision map must be rebuilt from the new level, or collision would still use
            // the old map.
            tilemap = new Tile(level, TILE_WIDTH_AMOUNT, TILE_HEIGHT_AMOUNT); // Folgend damit Kollision richtig bestimmt wird
            timeLevel = 0;
            deathCount = 0;
        }

        /// <summary>
        /// erstellen einer statischen Methode
        /// </summary>
        public static void NextLevelSpawn(ref Level level, ref Tile tilemap, ref int actualLevel, ref int deathCount, 
            Human[] humans, int TILE_LENGTH_PIX, int TILE_WIDTH_AMOUNT, int TILE_HEIGHT_AMOUNT, MediaManager textureManager, ref TrapAndWeapon[] trapsAndWeapons, ref int timeLevel, ref Key key, ref Fog[] fogs, ref Pressureplate[] pressureplates)
        {
            // The level number is raised before DecLevel so that it loads the next level. The
            // death count is kept across levels.
            actualLevel += 1;  // angeben in welchem Level man sich befindet
            DeclarationLevel.DecLevel(ref level, actualLevel, ref deathCount, humans, TILE_LENGTH_PIX, textureManager, ref trapsAndWeapons, ref key, ref fogs, ref pressureplates);   // Level Deklaration um Level zu überschreiben
            tilemap = new Tile(level, TILE_WIDTH_AMOUNT, TILE_HEIGHT_AMOUNT);  // Tile wird geupdatet damit Kollision richtig bestimmt wird
            timeLevel = 0;

            

        }
        /// <summary>
        /// erstellen einer statischen Methode- um beim Levelende neu zu spawnen
        //--> nach 2 Sekunden
        /// </summary>
        public static void Respawn(ref int timer, Level level, Tile tilemap, int actualLevel, ref int deathCount, Human[] humans, int TILE_LENGTH_PIX, int TILE_WIDTH_AMOUNT, 
            int TILE_HEIGHT_AMOUNT, MediaManager textureManager, ref TrapAndWeapon [] trapsAndWeapons, ref int timeLevel, ref Key key, ref Fog [] fogs, ref Pressureplate [] pressureplates)
        {
            // Respawn waits for more than 120 ticks after death, about 2 seconds at 60 updates per
            // second. The caller has to keep counting the timer up.
            if (timer > 120)
            {
                timer = 0;
                // level and tilemap are passed by value, so the assignments here and DecLevel's
                // reassignment of level do not reach the caller. Only changes made inside existing
                // objects, and the ref parameters, carry back.
                DeclarationLevel.DecLevel(ref level, actualLevel, ref deathCount, humans, TILE_LENGTH_PIX, textureManager, ref trapsAndWeapons, ref key, ref fogs, ref pressureplates);
                tilemap = new Tile(level, TILE_WIDTH_AMOUNT, TILE_HEIGHT_AMOUNT);
                timeLevel = 0;
                // Every respawn counts as one death.
                deathCount +=1;
            }
        }

    }
}
