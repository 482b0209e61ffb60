/*
 * Paged response listing user accounts as EntityUserInfo objects.
 */
using System.Collections.Generic;

public class ResponseUserQuery : ResponseQueryBase
{
    public List<EntityUserInfo> userList { get; set; }
}
