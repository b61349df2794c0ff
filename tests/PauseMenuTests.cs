/// <summary>
/// Checks the pause dialog. Its canvas starts hidden, and each Escape toggles it, setting
/// Time.timeScale to 0 when opening and back to 1 when closing. While paused, holding W for a
/// second leaves the player at the origin and the "Barra" x scale at 0. E leaves a closed dialog
/// closed and closes an open one, and resume() hides it with timeScale back at 1.
/// </summary>
public class PauseMenuTests : Cena
{
    [Fact]
    public void EscapeAbreEFechaEPausa()
    {
        Gerente();
        GameObject jogador = GameObject.Find("Personagem");
        GameObject menu = Objeto("Menu");
        Dialog dialog = menu.AddComponent<Dialog>();
        dialog.dialogCanvas = Objeto("Canvas", 0, 0, menu);
        Engine.Frame(1 / 60f);
        Assert.False(dialog.dialogCanvas.activeSelf);

        Tecla(KeyCode.Escape);
        Assert.True(dialog.dialogCanvas.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Tecla(KeyCode.W);
        Rodar(1);
        Perto(Vector3.zero, jogador.transform.position);
        Assert.Equal(0, GameObject.Find("Barra").transform.localScale.x);
        Tecla(KeyCode.W, false);

        Tecla(KeyCode.Escape);
        Assert.False(dialog.dialogCanvas.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Tecla(KeyCode.E);
        Assert.False(dialog.isOpen);

        Tecla(KeyCode.Escape);
        Tecla(KeyCode.E);
        Assert.False(dialog.dialogCanvas.activeSelf);

        Tecla(KeyCode.Escape);
        dialog.resume();
        Engine.Frame(1 / 60f);
        Assert.False(dialog.dialogCanvas.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }
}
