using System;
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
            game1.RunOneFrame();
            chain = (Game)Field(game1, "game");
            return game1;
        }

        static object Field(object owner, string name, Type declaring = null)
        {
            return (declaring ?? owner.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void StartLoadsTheContentAndDrawsTheLayerChainIn800x600()
        {
            using (Game1 game1 = Start(out Game chain))
            {
                var parameters = game1.GraphicsDevice.PresentationParameters;
                Assert.Equal(new Point(800, 600), new Point(parameters.BackBufferWidth, parameters.BackBufferHeight));
                object layer = chain;
                foreach (Type type in new[] { typeof(Enemy), typeof(EnemyBullet), typeof(Bullet), typeof(Spirit) })
                {
                    Assert.IsType(type, layer);
                    layer = Field(layer, "ge", typeof(Game));
                }
                Assert.IsType<Map>(layer);
            }
        }
    }
}
