namespace LanveDor.Services.Repositories
{
    
}
