/*
 * Enumerates the search services the app can work with, seven in all.
 */
namespace JalvaVan.Models.BaseSearchObject
{
    public enum TypeServise
    {
        Skypicker,
        Sabre,
        Goibibo,
        Aviasales,
        AllMyles,
        Hotwire,
        Amadeus,
    }
}
