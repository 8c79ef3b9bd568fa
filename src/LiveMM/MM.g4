// The program text: one line per visible node or edge, as Program.ToString() prints it.
grammar MM;

program : (sourceNode | drainNode | poolNode | converterNode | stateEdge | flowEdge)* EOF ;

sourceNode : INVISIBLE? (whenEpsilon | whenPassive | whenAuto | whenUser | whenStart) act how SOURCE ID loc? ;
drainNode : INVISIBLE? (whenEpsilon | whenPassive | whenAuto | whenUser | whenStart) act how DRAIN ID loc? ;
poolNode : INVISIBLE? (whenEpsilon | whenPassive | whenAuto | whenUser | whenStart) act how POOL ID at? max? loc? ;
converterNode : INVISIBLE? (whenEpsilon | whenPassive | whenAuto | whenUser | whenStart) act how CONVERTER ID loc? ;

// Trigger edges ".*.>" and condition edges ".exp.>".
stateEdge : INVISIBLE? ID ':' ID '.' exp '.>' ID ;
flowEdge : INVISIBLE? ID ':' ID '-' exp '->' ID ;

whenEpsilon : ;
whenPassive : PASSIVE ;
whenAuto : AUTO ;
whenUser : USER ;
whenStart : START ;

act : # actEpsilon
    | PULL # actPull
    | PUSH # actPush
    ;

how : # howEpsilon
    | ANY # howAny
    | ALL # howAll
    ;

at : AT INT ;
max : MAX INT ;

exp : INT # intValExp
    | ALL # allValExp
    | '*' # oneExp
    | (TRUE | FALSE) # boolValExp
    | ID # varExp
    | '(' exp ')' # overrideExp
    | op=('-' | '!') exp # unmExp
    | exp op=('*' | '/') exp # mulExp
    | exp op=('+' | '-') exp # addExp
    | exp op=('<' | '<=' | '>' | '>=') exp # relExp
    | exp op=('==' | '!=') exp # eqExp
    | exp '&&' exp # andExp
    | exp '||' exp # orExp
    ;

loc : '@' '(' '-'? INT ',' '-'? INT ')' ;

INVISIBLE : 'invisible' ;
PASSIVE : 'passive' ;
AUTO : 'auto' ;
USER : 'user' ;
START : 'start' ;
PULL : 'pull' ;
PUSH : 'push' ;
ANY : 'any' ;
ALL : 'all' ;
AT : 'at' ;
MAX : 'max' ;
POOL : 'pool' ;
SOURCE : 'source' ;
DRAIN : 'drain' ;
CONVERTER : 'converter' ;
TRUE : 'true' ;
FALSE : 'false' ;
INT : [0-9]+ ;
ID : [a-zA-Z_] [a-zA-Z_0-9]* ;
WS : [ \t\r\n]+ -> skip ;
