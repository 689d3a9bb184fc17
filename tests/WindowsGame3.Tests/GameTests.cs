/*
 * Runs the game for one frame and then drives its layer chain by hand, calling Update with chosen
 * keyboard states. Private fields are read and written by reflection to place ships, bullets and
 * enemies and to check where they end up. The statics on Spirit, Bullet, EnemyBullet and Game
 * carry over between tests, so each test sets the statics it reads before its first Update. Each
 * test disposes its Game1 when it ends.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace WindowsGame3.Tests
{
    // One class, so the tests run one at a time: the layers keep their state in statics.
    public class GameTests
    {
        // A Game1 after one frame (Initialize, LoadContent, Update, Draw) and the top of its layer chain.
        static Game1 Start(out Game chain)
        {
            Game1 game1 = new Game1();
            // Before any layer is read, this has already run one Update and Draw, so the tests
            // below start from the state after that frame.
            game1.RunOneFrame();
            chain = (Game)Field(game1, "game");
            return game1;
        }

        static object Field(object owner, string name, Type declaring = null)
        {
            // GetField with NonPublic and Instance does not see private fields declared on a base
            // type, so a caller reading the base's "ge" field must pass that type as declaring.
            return (declaring ?? owner.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static T Find<T>(Game chain)
        {
            // Follows each layer's "ge" field down the chain until a layer of type T is found; if
            // no layer is a T, the walk reaches a null layer and the reflection read throws
            // instead of returning null.
            object layer = chain;
            while (!(layer is T)) layer = Field(layer, "ge", typeof(Game));
            return (T)layer;
        }

        [Fact]
        public void StartLoadsTheContentAndDrawsTheLayerChainIn800x600()
        {
            using (Game1 game1 = Start(out Game chain))
            {
                var parameters = game1.GraphicsDevice.PresentationParameters;
                // Checks that the back buffer is 800 by 600.
                Assert.Equal(new Point(800, 600), new Point(parameters.BackBufferWidth, parameters.BackBufferHeight));
                object layer = chain;
                // The expected order from the top of the chain is Enemy, EnemyBullet, Bullet and
                // Spirit, with Map as the last layer.
                foreach (Type type in new[] { typeof(Enemy), typeof(EnemyBullet), typeof(Bullet), typeof(Spirit) })
                {
                    Assert.IsType(type, layer);
                    layer = Field(layer, "ge", typeof(Game));
                }
                Assert.IsType<Map>(layer);
            }
        }

        [Fact]
        public void ShipMovesSixPixelsAFrameWithArrowsOrWasdAndCyclesThreeFrames()
        {
            using (Start(out Game chain))
            {
                Spirit spirit = Find<Spirit>(chain);
                Spirit.SpiritLocation = new Point(300, 300);
                // Each step moves the ship 6 px on each axis it pressed: Right+Up takes (300,300)
                // to (306,294), and A+S brings it back. The cutout's X goes 65, 130, 0, 65,
                // stepping through three 65-px-wide frames and wrapping after 130.
                var steps = new[] {
                    (new KeyboardState(Keys.Right, Keys.Up), new Point(306, 294), 65),
                    (new KeyboardState(Keys.A, Keys.S), new Point(300, 300), 130),
                    (new KeyboardState(Keys.Left, Keys.Down), new Point(294, 306), 0),
                    (new KeyboardState(Keys.D, Keys.W), new Point(300, 300), 65) };
                foreach (var (keys, location, frameX) in steps)
                {
                    chain.Update(keys);
                    Assert.Equal(location, Spirit.SpiritLocation);
                    Assert.Equal(new Rectangle(frameX, 0, 65, 95), Field(spirit, "cutout"));
                }
            }
        }

        [Fact]
        public void ShipIsHeldAtTheScreenEdges()
        {
            using (Start(out Game chain))
            {
                Spirit.SpiritLocation = new Point(800, 600);
                chain.Update(new KeyboardState(Keys.Right, Keys.Down));
                // From (800,600), a move right and down ends at (736,506), so both far edges hold
                // the ship inside the 800x600 screen.
                Assert.Equal(new Point(736, 506), Spirit.SpiritLocation);
                Spirit.SpiritLocation = new Point(300, -3);
                chain.Update(new KeyboardState(Keys.Up));
                // One 6 px step up from -3 would reach -9, but the ship stops at -5; the left edge
                // below gives the same result.
                Assert.Equal(new Point(300, -5), Spirit.SpiritLocation);
                Spirit.SpiritLocation = new Point(-3, 300);
                chain.Update(new KeyboardState(Keys.Left));
                Assert.Equal(new Point(-5, 300), Spirit.SpiritLocation);
            }
        }

        [Fact]
        public void SpaceFiresFromTheLeftThenTheRightGunAndBulletsRise()
        {
            using (Start(out Game chain))
            {
                Spirit.SpiritLocation = new Point(300, 400);
                // Nine frames: the ninth finds the first bullet still in flight and leaves it.
                for (int frame = 0; frame < 9; frame++) chain.Update(new KeyboardState(Keys.Space));
                Assert.Equal(new Point(300, 400), Bullet.Location);
                // The left-gun slot is at the ship's X (300) and the right-gun slot is 50 px to
                // its right at 350; both are already above the ship's Y of 400.
                Assert.Equal(new Rectangle(300, 310, 9, 20), Bullet.Rectanlges[0]);
                Assert.Equal(new Rectangle(350, 320, 9, 20), Bullet.Rectanlges[1]);
            }
        }

        [Fact]
        public void BulletHitScoresTwoAndTouchingAnEnemySendsTheShipBack()
        {
            using (Start(out Game chain))
            {
                Rectangle[] enemies = (Rectangle[])Field(Find<Enemy>(chain), "rectangles");
                Game.integral = 0;
                Game.dieCount = 0;
                Spirit.SpiritLocation = new Point(100, 100);
                // Enemy 0 overlaps the bullet placed at (620,305). Enemy 1 at (100,150) overlaps
                // the ship at (100,100).
                enemies[0] = new Rectangle(600, 300, 40, 55);
                enemies[1] = new Rectangle(100, 150, 40, 55);
                Bullet.Rectanlges[0] = new Rectangle(620, 305, 9, 20);
                chain.Update(new KeyboardState());
                // The enemy that was hit goes back up to Y -100 and the score rises by 2. The ship
                // touching enemy 1 goes back to (400,500) and dieCount becomes 1.
                Assert.Equal(-100, enemies[0].Y);
                Assert.Equal(2, Game.integral);
                Assert.Equal(new Point(400, 500), Spirit.SpiritLocation);
                Assert.Equal(1, Game.dieCount);
                // Far apart in the same column: the bullet and the ship stay 200 px above the enemies.
                Spirit.SpiritLocation = new Point(100, 100);
                enemies[0] = new Rectangle(600, 300, 40, 55);
                enemies[1] = new Rectangle(100, 300, 40, 55);
                Bullet.Rectanlges[0] = new Rectangle(620, 100, 9, 20);
                chain.Update(new KeyboardState());
                // With a score of 2, the enemy falls 2 px, from 300 to 302, and neither counter
                // changes.
                Assert.Equal(302, enemies[0].Y);
                Assert.Equal(2, Game.integral);
                Assert.Equal(new Point(100, 100), Spirit.SpiritLocation);
                Assert.Equal(1, Game.dieCount);
            }
        }

        [Theory]
        [InlineData(100, 0, 2)]
        [InlineData(101, 0, 3)]
        [InlineData(501, 0, 7)]
        [InlineData(1001, 0, 12)]
        [InlineData(0, 500, 0)]
        public void EnemiesFallFasterAsTheScoreGrowsAndStartAgainAt500(int score, int fromY, int toY)
        {
            using (Start(out Game chain))
            {
                Rectangle[] enemies = (Rectangle[])Field(Find<Enemy>(chain), "rectangles");
                enemies[0] = new Rectangle(700, fromY, 40, 55);
                Game.integral = score;
                chain.Update(new KeyboardState());
                Assert.Equal(toY, enemies[0].Y);
            }
        }

        [Fact]
        public void EnemyBulletsLaunchFromAnEnemyHomeInOnTheShipAndHitIt()
        {
            using (Start(out Game chain))
            {
                Game.dieCount = 0;
                Spirit.SpiritLocation = new Point(100, 300);
                Rectangle[] bullets = EnemyBullet.Rectanlges;
                // Every slot is moved to (-1,700) first, so slot 0, placed beside the ship, is the
                // only slot that starts near it.
                for (int i = 0; i < bullets.Length; i++) bullets[i] = new Rectangle(-1, 700, 9, 20);
                bullets[0] = new Rectangle(130, 300, 9, 20);
                EnemyBullet.Location = new Point(50, 100);
                chain.Update(new KeyboardState());
                // A bullet appears at (61,106), near the launch point (50,100). Slot 0 moves from
                // (130,300) to (129,306), and its hit on the ship resets the ship and counts one
                // death.
                Assert.Contains(new Rectangle(61, 106, 9, 20), bullets);
                Assert.Equal(new Rectangle(129, 306, 9, 20), bullets[0]);
                Assert.Equal(1, Game.dieCount);
                Assert.Equal(new Point(400, 500), Spirit.SpiritLocation);
                Rectangle[] enemies = (Rectangle[])Field(Find<Enemy>(chain), "rectangles");
                // After the frame, the launch point is the location of one of the enemies.
                Assert.Contains(EnemyBullet.Location, enemies.Select(enemy => enemy.Location));
            }
        }

        [Fact]
        public void CloudsScrollDownAndStartAgainFromTheTop()
        {
            using (Start(out Game chain))
            {
                Map map = Find<Map>(chain);
                chain.Update(new KeyboardState());
                // After Start's frame and this one, both clouds sit at offset 2 minus their own
                // height: -87 for the 89 px cloud and -403 for the 405 px cloud.
                Assert.Equal(new Rectangle(130, 2 - 89, 255, 89), Field(map, "rectcloud1"));
                Assert.Equal(new Rectangle(600, 2 - 405, 207, 405), Field(map, "rectcloud2"));
                // Sets the private offset by reflection to 1151, so that the next Update shows the
                // clouds starting again from the top at offset 1.
                typeof(Map).GetField("cloudOffset", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(map, new Point(0, 1151));
                chain.Update(new KeyboardState());
                Assert.Equal(new Rectangle(130, 1 - 89, 255, 89), Field(map, "rectcloud1"));
            }
        }
    }
}
