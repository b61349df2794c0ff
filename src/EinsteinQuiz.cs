/*
 * Checks a four-room matching puzzle set through dropdowns, and loads Winner or Loser when
 * transmission is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class EinsteinQuiz : MonoBehaviour
{
    /// <summary>
    /// Row f-1 holds the expected Dor and Con dropdown values for figure f.
    /// </summary>
    private int[,] respostasCertas = { { 2, 3 }, { 4, 1 }, { 3, 4 }, { 1, 2 } };

    /// <summary>
    /// One row per room: the figure, then the Dor choice, then the Con choice.
    /// </summary>
    private int[,] tentativas = { { 1, 0, 0 }, { 2, 0, 0 }, { 3, 0, 0 }, { 4, 0, 0 } };

    public void changeKit(Dropdown drop)
    {
        // The room number is the second space-separated word of the dropdown's parent name, so a
        // parent named "Sala 3" writes row 2.
        int sala = int.Parse(drop.gameObject.transform.parent.name.Split(' ')[1]);
        int tipo = -1;
        if (drop.name.Contains("Fig")) tipo = 0;
        else if (drop.name.Contains("Dor")) tipo = 1;
        else if (drop.name.Contains("Con")) tipo = 2;

        tentativas[sala - 1, tipo] = drop.value;
        if (check())
        {
            Debug.Log("Deu Boa");
        }
    }
    bool check()
    {
        // Figure choices must add up to 10, as 1+2+3+4 do. Only then is each room's Dor and Con
        // compared with the answer row for its figure.
        if ((tentativas[0, 0] + tentativas[1, 0] + tentativas[2, 0] + tentativas[3, 0]) != 10)
            return false;

        for (int i = 0; i < 4; i++)
        {
            if (respostasCertas[tentativas[i, 0] - 1, 0] != tentativas[i, 1] || respostasCertas[(tentativas[i, 0]) - 1, 1] != tentativas[i, 2])
            {
                return false;
            }
        }
        return true;
    }

    public void transmission()
    {
        if (check())
        {
            SceneManager.LoadScene("Winner");
        }
        else
        {
            SceneManager.LoadScene("Loser");
        }
    }
}
