/*
 * View item with no data of its own; the constructor only sets the inherited Click callback.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models
{
    public class StartRoundItem : ViewItem
    {       
        public StartRoundItem(Action onClick)
        {            
            Click = onClick;
        }
    }
}
