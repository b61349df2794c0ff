/// <summary>
/// Exercises Manager's shared state. A second setData on a key replaces the first value, and
/// getData returns null for an unknown key. apagarTarget nulls only the slot holding that object,
/// liberaPista(3) sets dicas[3], and the player's testMessage logs the EmitClass vector.
/// </summary>
public class SceneStoreTests : Cena
{
    [Fact]
    public void GuardaApagaLiberaEResponde()
    {
        Manager m = Gerente();
        m.setData("chave", 1);
        m.setData("chave", "nova");
        Assert.Equal("nova", m.getData("chave"));
        Assert.Null(m.getData("outra"));

        GameObject alvo = Objeto("Alvo");
        m.targets = new[] { Objeto("Outro"), alvo };
        m.apagarTarget(alvo);
        Assert.Null(m.targets[1]);
        Assert.NotNull(m.targets[0]);

        m.liberaPista(3);
        Assert.True(m.dicas[3]);

        EmitClass e = new EmitClass { filter = "", objeto = new Vector3(1, 2) };
        Assert.Equal("(1.00, 2.00, 0.00)", Log(() => GameObject.Find("Personagem").SendMessage("testMessage", e)).Trim());
    }
}
