namespace BelraTro.Models
{

}
