using UnityEngine;
using Xunit;

public class CreatureTests : PluginTest
{
    [Fact]
    public void VoidedLizardGetsGoldEffectColourAndOrdinaryKeepsTheGames()
    {
        Assert.Equal(Gold, new Lizard(Voided(), world).effectColor);
        Assert.Equal(new Color(0.2f, 1f, 0.2f), new Lizard(new AbstractCreature(), world).effectColor);
    }
}
