/*
 * Drives EinsteinQuiz through changeKit. Quiz builds four "Sala" objects, each holding Fig, Dor,
 * Con and Cor dropdowns, and Escolher sets one dropdown's value, passes it to changeKit and
 * returns what was logged. Choosing every correct value logs "Deu Boa", and transmission then
 * leads to "Winner". One wrong value leads to "Loser", and a Cor dropdown throws.
 */
using UnityEngine.UI;

public class QuizTests : Cena
{
    static EinsteinQuiz Quiz()
    {
        EinsteinQuiz quiz = Objeto("Quiz").AddComponent<EinsteinQuiz>();
        for (int sala = 1; sala <= 4; sala++)
        {
            GameObject g = Objeto("Sala " + sala);
            foreach (string nome in new[] { "Fig", "Dor", "Con", "Cor" }) Objeto(nome, 0, 0, g).AddComponent<Dropdown>();
        }
        return quiz;
    }

    static string Escolher(EinsteinQuiz quiz, int sala, string tipo, int valor)
    {
        Dropdown d = GameObject.Find("Sala " + sala).transform.GetComponentsInChildren<Dropdown>().First(x => x.name == tipo);
        d.value = valor;
        return Log(() => quiz.changeKit(d));
    }

    /// <summary>
    /// Row sala-1 holds the correct Dor and Con values for that room, and Fig takes the room number
    /// itself; for example, room 3 takes Fig 3, Dor 3 and Con 4.
    /// </summary>
    static readonly int[,] certas = { { 2, 3 }, { 4, 1 }, { 3, 4 }, { 1, 2 } };

    string EscolherCertas(EinsteinQuiz quiz)
    {
        string log = "";
        for (int sala = 1; sala <= 4; sala++)
        {
            log += Escolher(quiz, sala, "Fig", sala);
            log += Escolher(quiz, sala, "Dor", certas[sala - 1, 0]);
            log += Escolher(quiz, sala, "Con", certas[sala - 1, 1]);
        }
        return log;
    }

    [Fact]
    public void RespostasCertasVencem()
    {
        EinsteinQuiz quiz = Quiz();
        Assert.Equal("Deu Boa", EscolherCertas(quiz).Trim());
        quiz.transmission();
        Engine.Frame(1 / 60f);
        Assert.Equal("Winner", Atual);
    }

    [Fact]
    public void EscolhaErradaPerde()
    {
        EinsteinQuiz quiz = Quiz();
        EscolherCertas(quiz);
        // Room 2's correct Con is 1, so choosing 3 makes the answer wrong, and this change logs
        // nothing.
        Assert.Equal("", Escolher(quiz, 2, "Con", 3));
        quiz.transmission();
        Engine.Frame(1 / 60f);
        Assert.Equal("Loser", Atual);
    }

    [Fact]
    public void NomeDesconhecidoFalha()
    {
        EinsteinQuiz quiz = Quiz();
        Assert.Throws<IndexOutOfRangeException>(() => Escolher(quiz, 1, "Cor", 1));
    }
}
