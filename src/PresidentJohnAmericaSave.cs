/*
 * Save data made of 28 achievement flags, all false on construction; the public parameterless
 * constructor suits XmlSerializer.
 */
using System.Xml.Serialization;

namespace SaveAmerica
{
    public class PresidentJohnAmericaSave
    {


        // Basic stuff

        public bool[] Achievements = new bool[28];



        public PresidentJohnAmericaSave()
        {

        }
    }
}
