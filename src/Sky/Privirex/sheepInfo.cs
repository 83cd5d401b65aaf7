/*
 * Holds a sheep's weight, velocity, score and owning side; the constructor takes the stats as ints
 * and stores kg and velocity as floats.
 */
namespace Sky.Privirex
{
	/// <summary>
	/// sheepInfo
	/// </summary>
	public class sheepInfo
    {
        public sheepOwner Owenr;
        public float kg;
        public float velocity;
        public int score;

        public sheepInfo(int kg, int velocity,int score)
        {
            this.kg = kg;
            this.velocity = velocity;
            this.score = score;
        }
        public bool setOwenr(sheepOwner owenr)
        {
            // Any other owner value is refused: Owenr keeps its previous value and false is
            // returned.
            if (owenr == sheepOwner.EnemySheep || owenr == sheepOwner.MySheep)
            {
                this.Owenr = owenr;
                return true;
            }
            else
            { return false; }
        }
    }
}
