/*
 * Releasing E beside a hint whose message is true plays its sound and copies the dialog box under
 * the camera, with the hint's text put into the copy's child Text. A second release removes the
 * copy.
 */
using UnityEngine.UI;

public class HintTests : Cena
{
    [Fact]
    public void EAbreEFechaADica()
    {
        Manager m = Gerente();
        Acao dica = Interagivel("Dica", 1, 0, true);
        dica.gameObject.AddComponent<Text>().text = "Olhe atras do quadro";
        dica.dialog = Objeto("Caixa");
        Objeto("Texto", 0, 0, dica.dialog).AddComponent<Text>();
        m.interagiveis = new[] { dica.gameObject };
        Engine.Frame(1 / 60f);

        Tecla(KeyCode.E, false);
        Assert.True(dica.GetComponent<AudioSource>().isPlaying);
        // The open box is found by the "(Clone)" suffix that Instantiate adds to the copy's name.
        GameObject aberta = GameObject.Find("Caixa(Clone)");
        Assert.Same(GameObject.Find("Main Camera").transform, aberta.transform.parent);
        Assert.Equal("Olhe atras do quadro", aberta.GetComponentInChildren<Text>().text);

        Tecla(KeyCode.E, false);
        Assert.Null(GameObject.Find("Caixa(Clone)"));
    }
}
