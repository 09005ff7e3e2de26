namespace CPNStateTool
{
    using System;
    using System.Collections.Generic;

    using NordaVan;
    using Structures;
    
    // Cheers to http://sourcemaking.com/design_patterns/command
    // for a very useful tutorial on the Command design pattern.
    // Their terminology is widely borrowed in this code.

    // Receiver class:
    public class StateComputer
    {
        private ICPN CPNet;
        private IKolekceMnozinBarev colours;
        private IKolekcePromennych variables;
        private IKolekceKonstant constants;

        // the other fields are used just for keeping information about the StateSpace

        // number of states on individual levels; useful for scrollbar maximum computing in the GUI
        IList<int> levelContents;

        public void LoadNet(ICPN CPNet, IKolekceMnozinBarev colours,
            IKolekcePromennych variables, IKolekceKonstant constants)
        {
            this.CPNet = CPNet;
            this.colours = colours;
            this.variables = variables;
            this.constants = constants;
        }

        /// <summary>
        /// Calculates massive states space and returns it ordered according
        /// to the GraphNumbers of their IStateInfos and alongside fills in
        /// information about its organization in levels
        /// </summary>
        /// <param name="stateFactory">A factory used for making IState and IStateInfo objects</param>
        /// <returns>Result of massive states space computation</returns>
        public IList<IStateInfo> Compute(IStateFactory stateFactory)
        {
            // keeping the information about current situation, so the program can
            // return to it after the end of the massive states space computation,
            // on every way out of it, also when the computing thread is aborted
            IState actualState = stateSnapshot(stateFactory);
            try
            {
                return computeStates(stateFactory);
            }
            finally
            {
                // return the net in the same state in which it was when the live simulation was running in the editor
                setState(actualState);
            }
        }

        private IList<IStateInfo> computeStates(IStateFactory stateFactory)
        {
            // we are (re)filling the 'levelContents'
            levelContents = new List<int>();
            
            // IState-indexed dictionary serving to keep track of already saved states
            IDictionary<IState, IStateInfo> allStates = new Dictionary<IState, IStateInfo>();

            // using the 'Queue' class to implement a FIFO queue rather than the
            // LinkedList class because we donÂ´t need to access its members other
            // than the first one and don't have to manipulate the collection!
            Queue<IStateInfo> checkNext = new Queue<IStateInfo>();

            IStateInfo currentState;

            // find the beginning of the net (place of type input)
            IMisto inputPlace = null;

            // state count, used to keep record of added IStateInfo objects
            int stateCount = 1;

            // searching for the beginning of the net in the places collection
            // also here we remove all the remaining markings from all the places!
            foreach (IMisto p in CPNet.Mista)
            {
                // Every place is emptied first, so each start state holds only the token placed on
                // the input place below.
                p.SmazZnacky();
                if (p.Druh == DruhMista.vstupni)
                    inputPlace = p;
            }

            // if net is not possible to compute because it does not specify
            // any input place, we return null
            if (inputPlace == null)
                return null;

            // currentLevel holds information about which level we are at in the state space
            // containingLevel serves to count states on individual leves for the levelContent list
            int currentLevel = 1;
            int containingLevel = 0;

            // the checkNext collection will be used to store states still not checked for successors,
            // so initially we create them for all the colours usable in place input
            foreach (string s in colours.ZpristupniMnozinu(inputPlace.MnozinaBarev).Barvy)
            {
                // here use of a SHALLOW copy will do
                inputPlace.PridejZnacku(s);
                // Each start state is the empty net plus a single token of colour s on the input
                // place; the token is removed again after the snapshot so the next colour starts
                // from an empty place.
                currentState = stateFactory.MakeStateInfo(stateSnapshot(stateFactory));
                currentState.StateNumber = stateCount++;
                // Dictionary.Add throws on a duplicate key, so this relies on the snapshots of
                // different start colours being unequal IState keys.
                allStates.Add(currentState.State, currentState);
                checkNext.Enqueue(currentState);
                inputPlace.SmazZnacky();
            }

            // The first level holds one state per colour of the input place; stateCount started at
            // 1, so stateCount - 1 is how many were made.
            levelContents.Add(stateCount - 1);
            containingLevel = stateCount - 1;

            // Breadth-first walk: states come off the queue in the order they were numbered, so
            // all states of one level are dequeued before any state of the next level.
            while (checkNext.Count > 0)
            {
                currentState = checkNext.Dequeue();
                // The net is rebuilt from the dequeued state, because successors are found by
                // actually removing and adding tokens on the live places.
                setState(currentState.State);

                // each of these loops checks one state; for each transition we find
                // out all the possibilities across all its arcs and create a new
                // checkNext collection for this situation
                foreach (IPrechod pr in CPNet.Prechody)
                {
                    IHrana[] inArcs = pr.PrichoziHrany;
                    // Will hold all needed Enumerators which we are going to use to
                    // check all possibilities on a particular transition.
                    IEnumerator<string>[] actualInEnumerators = new IEnumerator<string>[inArcs.Length];
                    // Help variable; will be true if all the enumerators above are non-empty
                    // ie. tokens can be retrieved from all the preceding places.
                    bool ok = true;
                    // In this loop we create said enumerators and initialize them.
                    for (int i = 0; i < actualInEnumerators.Length; i++)
                    {
                        // The tokens are copied into a new list, so the enumerator stays valid
                        // while tokens are removed from and added to the place further below.
                        List<string> lst = new System.Collections.Generic.List<string>((pr.PrichoziHrany[i].VychoziVrchol as IMisto).Znacky);
                        actualInEnumerators[i] = lst.GetEnumerator();
                        // A place with no tokens stops enumerator setup, and the transition is
                        // skipped for this state. A transition with no input arcs leaves ok true.
                        ok = actualInEnumerators[i].MoveNext();
                        // if has error:
                        if (!ok)
                            // this will set ok to false and prevent cycling by stopping the creation of
                            // enumerators and the simultaneous work with them ok displacing them;
                            // thus we will not even get into the while loop and therefore directly to
                            // the next transition!
                            break;
                    }
                    if (ok) // => there is at least one combination !!!
                    {
                        bool cycleInputs = false;
                        // The input enumerators work like an odometer: each pass tries one
                        // combination of one token per input arc, and the last arc advances
                        // fastest (see the advance step at the end of this loop).
                        while (!cycleInputs)
                        {
                            // Holds the first characters of the variable, constant or colour names
                            // bound by the input arcs in this combination; the output arcs test
                            // these to pick the change flag.
                            List<char> newVars = new List<char>();
                            ok = true;
                            for (int i = 0; i < inArcs.Length; i++)
                            {
                                switch (inArcs[i].Druh)
                                {
                                    case DruhyHrany.elementarni:
                                        // An elementary arc accepts a token only when the token is
                                        // in the colour set of the arc variable's type.
                                        ok = colours.ZpristupniMnozinu
                                            (variables.ZpristupniPromennou(inArcs[i].Var).Typ).
                                            Obsahuje(actualInEnumerators[i].Current);
                                        if (ok)
                                            newVars.Add(inArcs[i].Var[0]);
                                        break;
                                    case DruhyHrany.konstantni:
                                        // A constant arc accepts a token equal to its colour;
                                        // otherwise, when a constant name is set, the token must
                                        // equal that constant's value.
                                        if (!actualInEnumerators[i].Current.Equals(inArcs[i].Col))
                                        {
                                            // inArc.Val is null if the arc is constant AND
                                            // has no variable attached to it e.g. is of form '1`'
                                            if (inArcs[i].Val == null)
                                            {
                                                ok = false;
                                                break;
                                            }
                                            else
                                            {
                                                IKonstanta k = constants.ZpristupniKonstantu(inArcs[i].Val);
                                                if (k != null && actualInEnumerators[i].Current.Equals(k.Hodnota))
                                                    newVars.Add(inArcs[i].Val[0]);
                                                else
                                                {
                                                    ok = false;
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                            newVars.Add(inArcs[i].Col[0]);
                                        break;
                                }

                                if (inArcs[i].Druh == DruhyHrany.elementarni)
                                {
                                    // Two elementary arcs with the same variable must carry the
                                    // same token, or this combination is rejected.
                                    for (int j = i + 1; j < inArcs.Length; j++)
                                    {
                                        if ((inArcs[j].Druh == DruhyHrany.elementarni) &&
                                            (inArcs[i].Var.Equals(inArcs[j].Var)) &&
                                            (!actualInEnumerators[i].Current.Equals(actualInEnumerators[j].Current)))
                                        {
                                            ok = false;
                                            break;
                                        }
                                    }
                                }
                                if(!ok)
                                    break;
                            }
                            if (ok)
                            {
                                bool cycleOutputs = false;
                                // Has the output arc any interactions with previous input or guard arcs?
                                bool makesChange = false;
                                // Do all the output arcs comply to the choice of the places according to the transition guard?
                                bool makesChangeAssured = false;
                                IHrana[] outArcs = pr.VychoziHrany;
                                
                                IEnumerator<string>[] actualOutEnumerators = new IEnumerator<string>[outArcs.Length];
                                // For enabling possible identical output arcs
                                IDictionary<string, int> alreadyEnumerated = new Dictionary<string, int>();
                                // For keeping track of output arcs not having their own enumerators
                                ISet<int> redundantVars = new SortedSet<int>();
                                // creating the outArc enumerekolik
                                for (int i = 0; i < outArcs.Length; i++)
                                {
                                    List<string> tokens = new List<string>();
                                    bool redundant = false;
                                    switch (outArcs[i].Druh)
                                    {
                                        case DruhyHrany.konstantni:
                                            // There are 2 situations: either arcs constant VALUE or variable name is stored
                                            if (outArcs[i].Col == null)
                                            {
                                                // Variable name - check whether it corresponds to a constant
                                                tokens.Add(constants.ZpristupniKonstantu(outArcs[i].Val).Hodnota);
                                                // Two scenarios: either the variable is emitted/read in the input arc
                                                if (newVars.Contains(outArcs[i].Val[0]))
                                                    makesChangeAssured = true;
                                                    // or it is emitted/read somewhere in a guard
                                                else
                                                    makesChange = true;
                                            }
                                            else
                                            {
                                                // Constant value
                                                tokens.Add(outArcs[i].Col);
                                                // Again there are 2 options
                                                if (newVars.Contains(outArcs[i].Col[0]))
                                                    makesChangeAssured = true;
                                                else
                                                    makesChange = true;
                                            }
                                            break;
                                        case DruhyHrany.elementarni:
                                            // So this arc writes a variable.
                                            // The variable is either emitted in the transition (input, egde, guard)
                                            if (newVars.Contains(outArcs[i].Var[0]))
                                                makesChangeAssured = true;
                                            // OR this will make a change
                                            else
                                                makesChange = true;
                                            // Only the first output arc for a variable builds a
                                            // token list; later ones are marked redundant and
                                            // share the enumerator built here.
                                            if (!alreadyEnumerated.ContainsKey(outArcs[i].Var))
                                            {
                                                // Here we check whether this output arc can adopt for its variable
                                                // the same value as one of the other variables in transition
                                                bool enumerekolik = false;
                                                // When an input arc already binds this variable
                                                // (same name initial and type), the output reuses
                                                // the token taken on that input, so only one
                                                // candidate exists.
                                                for (int j = 0; j < inArcs.Length; j++)
                                                {
                                                    // case 1 - a variable
                                                    if ((inArcs[j].Druh == DruhyHrany.elementarni &&
                                                        outArcs[i].Var[0].Equals(inArcs[j].Var[0]) &&
                                                        variables.ZpristupniPromennou(outArcs[i].Var).Typ.Equals(
                                                            variables.ZpristupniPromennou(inArcs[j].Var).Typ)) ||
                                                    // case 2 - non-nested known constant of form c = 2'x
                                                        (inArcs[j].Druh == DruhyHrany.konstantni && // must be a konstatni hrana
                                                        inArcs[j].Val != null && // must contain a constant name binded to a variable
                                                        outArcs[i].Var[0].Equals(inArcs[j].Val[0]) && // and its name needs to be the same as the output arcs value
                                                        variables.ZpristupniPromennou(outArcs[i].Var).Typ.Equals(
                                                            constants.ZpristupniKonstantu(inArcs[j].Val).Typ)) ||
                                                     // case 3 - don't forget - variables can also have unbinded constant values, eg. 2` x
                                                        (inArcs[j].Druh == DruhyHrany.konstantni &&
                                                        inArcs[j].Val == null && // everything the same as above with the exception ...
                                                        outArcs[i].Var[0].Equals(inArcs[j].Col[0]) && // ... that the constants value needs to be the same as the variables name
                                                        colours.ZpristupniMnozinu(
                                                            variables.ZpristupniPromennou(outArcs[i].Var).Typ).Obsahuje(inArcs[j].Col)))
                                                    {
                                                        enumerekolik = true;
                                                        tokens.Add(actualInEnumerators[j].Current);
                                                        break; // All right, this didn't have to be lengthy at all :-P
                                                    }
                                                }
                                                // An unbound variable can produce any colour of its
                                                // type, so every colour becomes a candidate and each
                                                // one gives a separate successor.
                                                if (!enumerekolik)
                                                    foreach (string s in colours.ZpristupniMnozinu(
                                                            variables.ZpristupniPromennou(outArcs[i].Var).Typ).Barvy)
                                                        tokens.Add(s);
                                                // here we store the output arc that has maybe required an enumerator
                                                // of itself above (but has not yet caused its construction because
                                                // there might be another output arc with which it is identical and
                                                // can therefore use its enumerator).
                                                alreadyEnumerated.Add(new KeyValuePair<string, int>(outArcs[i].Var, i));
                                            }
                                            else
                                                redundant = true;
                                            break;
                                        case DruhyHrany.rozhodovaci:
                                            // This occurs when the transition has more prechozi hrany (definitely 1)
                                            // that access variable x and source token of p denotes their name
                                            if (inArcs[0].Var.Equals(outArcs[i].Prom))
                                            {
                                                // Condition satisfied?
                                                if (actualInEnumerators[0].Current.Equals(outArcs[i].Kdyz))
                                                {
                                                    // The literal "empty" means this branch puts no
                                                    // token; tokens stays empty, so the enumerator's
                                                    // Current is null and the arc adds nothing.
                                                    if (!outArcs[i].Potom.Equals("empty"))
                                                    {
                                                        IPromenna outVar = variables.ZpristupniPromennou(outArcs[i].Potom);
                                                        IHrana inArc = inArcs[0];
                                                        if ((inArc.Druh == DruhyHrany.elementarni &&
                                                            outArcs[i].Potom[0].Equals(inArc.Var[0]) &&
                                                            outVar != null && // <-- checks if the output arc 'then' string is a declared variable!
                                                            outVar.Typ.Equals(variables.ZpristupniPromennou(inArc.Var).Typ)) ||
                                                        (inArc.Druh == DruhyHrany.konstantni &&
                                                            outVar != null && // <-- checks if the output arc 'then' string is a declared variable!
                                                            ((inArc.Val != null &&
                                                                outArcs[i].Potom[0].Equals(inArc.Val[0]) &&
                                                                outVar.Typ.Equals(constants.ZpristupniKonstantu(inArc.Val).Typ)) ||
                                                            (inArc.Val == null &&
                                                                outArcs[i].Potom[0].Equals(inArc.Col[0]) &&
                                                                colours.ZpristupniMnozinu(outVar.Typ).
                                                                    Obsahuje(inArc.Col)))))
                                                        {
                                                            tokens.Add(actualInEnumerators[0].Current);
                                                            makesChangeAssured = true;
                                                        }
                                                        else //This arc has no bearing to the transitions inArcs/guards but makes a change
                                                        {
                                                            // Check if the emitted variable does not occur in any transition guard
                                                            if (newVars.Contains(outArcs[i].Potom[0]))
                                                                makesChangeAssured = true;
                                                            else
                                                                makesChange = true;

                                                            // If 'then' is a variable, continue and type in its potential token values
                                                            IPromenna iprom = variables.ZpristupniPromennou(outArcs[i].Potom);
                                                            if (iprom != null)
                                                            {
                                                                foreach (string s in colours.ZpristupniMnozinu(iprom.Typ).Barvy)
                                                                    tokens.Add(s);
                                                            }
                                                            else
                                                            {
                                                                // Otherwise look for a constant with the name in 'then' ...
                                                                IKonstanta k = constants.ZpristupniKonstantu(outArcs[i].Potom);
                                                                if (k != null)
                                                                    // ... if there is one, fill in the constant value ...
                                                                    tokens.Add(k.Hodnota);
                                                                else
                                                                    // ... otherwise just forget it!
                                                                    tokens.Add(outArcs[i].Potom);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (!outArcs[i].Jinak.Equals("empty"))
                                                    {
                                                        IPromenna outVar = variables.ZpristupniPromennou(outArcs[i].Jinak);
                                                        IHrana inArc = inArcs[0];
                                                        if ((inArc.Druh == DruhyHrany.elementarni &&
                                                            outArcs[i].Jinak[0].Equals(inArc.Var[0]) &&
                                                            outVar != null && // <-- checks if the output arc 'else' string is a declared variable!
                                                            outVar.Typ.Equals(variables.ZpristupniPromennou(inArc.Var).Typ)) ||
                                                        (inArc.Druh == DruhyHrany.konstantni &&
                                                            outVar != null && // <-- checks if the output arc 'else' string is a declared variable!
                                                            ((inArc.Val != null &&
                                                                outArcs[i].Jinak[0].Equals(inArc.Val[0]) &&
                                                                outVar.Typ.Equals(constants.ZpristupniKonstantu(inArc.Val).Typ)) ||
                                                            (inArc.Val == null &&
                                                                outArcs[i].Jinak[0].Equals(inArc.Col[0]) &&
                                                                colours.ZpristupniMnozinu(outVar.Typ).
                                                                    Obsahuje(inArc.Col)))))
                                                        {
                                                            tokens.Add(actualInEnumerators[0].Current);
                                                            makesChangeAssured = true;
                                                        }
                                                        else //This arc has no bearing to the transitions inArcs/guards but makes a change
                                                        {
                                                            // Check if the emitted variable does not occur in any transition guard
                                                            if (newVars.Contains(outArcs[i].Jinak[0]))
                                                                makesChangeAssured = true;
                                                            else
                                                                makesChange = true;
                                                            
                                                            // If 'else' is a variable, continue and type in its potential token values
                                                            IPromenna iprom = variables.ZpristupniPromennou(
                                                                outArcs[i].Jinak);
                                                            if (iprom != null)
                                                            {
                                                                foreach (string s in colours.ZpristupniMnozinu(iprom.Typ).Barvy)
                                                                    tokens.Add(s);
                                                            }
                                                            else
                                                            {
                                                                // Otherwise look for a constant with the name in 'else' ...
                                                                IKonstanta k = constants.ZpristupniKonstantu(outArcs[i].Jinak);
                                                                if (k != null)
                                                                    // ... if there is one, fill in the constant value ...
                                                                    tokens.Add(k.Hodnota);
                                                                else
                                                                    // ... otherwise just forget it!
                                                                    tokens.Add(outArcs[i].Jinak);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                    }

                                    // Having entered a new block the 'redundant' and 'enumerekolik' booleans
                                    // did not have to be declared explicitly
                                    if (redundant)
                                    {
                                        // A redundant arc shares the enumerator object of the
                                        // first arc with the same variable, so both put the same
                                        // token in every combination. It is left out of the
                                        // advance step so the shared enumerator moves only once.
                                        actualOutEnumerators[i] = actualOutEnumerators[alreadyEnumerated[outArcs[i].Var]];
                                        redundantVars.Add(i);
                                    }
                                    else
                                    {
                                        actualOutEnumerators[i] = tokens.GetEnumerator();
                                        // Each enumerator is placed on its first candidate before
                                        // the first pass; with no candidates Current stays null.
                                        actualOutEnumerators[i].MoveNext();
                                    }
                                }
                                // Seems that we got so far without locking :-D ...
                                while (!cycleOutputs)
                                {
                                    // holding the dynamic object marked by variable dyn that holds the information
                                    // about which token in which place has to be taken away; where there will be
                                    // only 1 variable checked, dyn will be null
                                    // 
                                    // PERSONAL NOTE: originally for unique variables when more prechozi hrany access the same place,
                                    // the dynamic variable did not exist. The oldState saved into 'dynamicVariableInfo' was
                                    // store only once before the foreach subcycle, keeping just the first prechozi hrana, which
                                    // always runs - thus when the variable was for some subsequent prechozi hrana different from
                                    // that first one, the wrong token was withdrawn and right away replaced by one in the same way
                                    // mistaken, thus messing up everything. Now every prechozi hrana gets its own oldState in which
                                    // it removes the right token and which it than adds with the right new one!
                                    Pair<string, string> dyn = null;
                                    // Will hold all necessary information about dynamic variable changes
                                    List<Pair<string, string>> output = new List<Pair<string, string>>();
                                    // first run the prechozi hrana and each time also save the right token to the varAndToken list
                                    for (int i = 0; i < inArcs.Length; i++)
                                    {
                                        (inArcs[i].VychoziVrchol as IMisto).OdeberZnacku(actualInEnumerators[i].Current);

                                        if (inArcs[i].Druh == DruhyHrany.elementarni)
                                        {
                                            Pair<string, string> varAndToken = new Pair<string, string>(
                                                inArcs[i].Var, actualInEnumerators[i].Current);
                                            output.Add(varAndToken);
                                            // if the prechozi hrana inputs from the source place necessary
                                            // for the following conditional arc
                                            if (pr.Druh == DruhPrechodu.rozhodovaci)
                                                dyn = varAndToken;
                                        }
                                    }
                                    for (int i = 0; i < outArcs.Length; i++)
                                    {
                                        // A null Current means the arc has no token to add in this
                                        // combination.
                                        if (actualOutEnumerators[i].Current != null)
                                        {
                                            (outArcs[i].CilovyVrchol as IMisto).PridejZnacku(actualOutEnumerators[i].Current);

                                            if (outArcs[i].Druh == DruhyHrany.elementarni)
                                            {
                                                Pair<string, string> change =
                                                    new Pair<string, string>(
                                                        outArcs[i].Var,
                                                        actualOutEnumerators[i].Current);
                                                // Bindings already listed, for example from an input
                                                // arc with the same variable and token, are not
                                                // repeated.
                                                if (!output.Contains(change))
                                                    output.Add(change);
                                            }
                                            else if (outArcs[i].Druh == DruhyHrany.rozhodovaci)
                                            {
                                                Pair<string, string> change = null;

                                                // which situation has occured
                                                if (dyn.first.Equals(outArcs[i].Prom) &&
                                                    dyn.second.Equals(outArcs[i].Kdyz))
                                                {
                                                    if (variables.ZpristupniPromennou(outArcs[i].Potom) != null)
                                                        change = new Pair<string, string>(
                                                            outArcs[i].Potom, actualOutEnumerators[i].Current);
                                                }
                                                else
                                                {
                                                    if (variables.ZpristupniPromennou(outArcs[i].Jinak) != null)
                                                        change = new Pair<string, string>(
                                                            outArcs[i].Jinak, actualOutEnumerators[i].Current);
                                                }
                                                
                                                // if so, save it
                                                if(change != null && !output.Contains(change))
                                                    output.Add(change);
                                            }

                                        }
                                    }
                                    // The snapshot taken after firing is the successor state;
                                    // allStates compares it by IState equality to find states
                                    // already seen.
                                    IState nextState = stateSnapshot(stateFactory);

                                    IStateInfo nextStateInfo;
                                    // check whether the state hasn't appeared earlier; in that case just
                                    // read it for StateInfo
                                    if (allStates.ContainsKey(nextState))
                                        nextStateInfo = allStates[nextState];
                                    // otherwise create a new StateInfo object, update the 'allStates' dict. and add a new one also to checkNext
                                    else
                                    {
                                        // New states are numbered in the order found, which keeps
                                        // the numbering breadth-first and matches the level
                                        // counting.
                                        nextState.Number = stateCount++;
                                        nextStateInfo = stateFactory.MakeStateInfo(nextState);
                                        allStates.Add(nextStateInfo.State, nextStateInfo);
                                        checkNext.Enqueue(nextStateInfo);
                                    }

                                    // in any case make a StateChangeInfo object and add it to the despite-repeating state collection
                                    IStateChangeInfo stateChange = stateFactory.MakeStatechangeInfo(currentState, nextStateInfo, pr.Nazev, output,
                                        makesChange ? (makesChangeAssured ? PrefixChangeInfo.added : PrefixChangeInfo.replaced) : PrefixChangeInfo.Unchanged);

                                    // Every firing is recorded, even when it leads to a known
                                    // state, so repeated edges and cycles show up as links.
                                    currentState.SetNextState(stateChange);
                                    nextStateInfo.SetPrevState(stateChange);

                                    // displacing the cycling enumerators
                                    setState(currentState.State);

                                    // firstly we do the dummy, unnecessary thing (note that these are display states
                                    // differ from Display States) below - we set up a new compact variable so that
                                    // it does not have to be newly typed many times. Observe how at the end of each
                                    // run through the while cycle the cycle is checked for the next displacement.
                                    // If we didn't do it in this way, eg. in the part where the displacement is
                                    // checked the variable checkNextStates.Current - which is used eminently
                                    // frequently in the while next - would again had to be typed in this way ...
                                    int next = actualOutEnumerators.Length - 1;
                                    // A transition with no output arcs gives exactly one successor
                                    // per input combination.
                                    if (next == -1)
                                    {
                                        cycleOutputs = true;
                                        break;
                                    }
                                    else
                                        while (redundantVars.Contains(next))
                                            next--;
                                    // Odometer step over the output enumerators: one that runs out
                                    // is reset to its first value and the next one to the left is
                                    // advanced, skipping redundant arcs. Moving past index 0 ends
                                    // the loop.
                                    while (!actualOutEnumerators[next].MoveNext())
                                    {
                                        actualOutEnumerators[next].Reset();
                                        actualOutEnumerators[next].MoveNext();
                                        if ((next = next - 1) == -1)
                                        {
                                            cycleOutputs = true;
                                            break;
                                        }
                                        while (redundantVars.Contains(next))
                                            next--;
                                    }
                                }
                            }
                            // displacing the cycling enumerators
                            int curr = actualInEnumerators.Length - 1;
                            // A transition with no input arcs fires once per state.
                            if (curr == -1)
                                cycleInputs = true;
                            else
                            // Same odometer step over the input enumerators; all combinations are
                            // tried when the leftmost runs out.
                            while (!actualInEnumerators[curr].MoveNext())
                            {
                                actualInEnumerators[curr].Reset();
                                actualInEnumerators[curr].MoveNext();
                                if ((curr = curr - 1) == -1)
                                {
                                    cycleInputs = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Level bookkeeping: containingLevel is the number of the last state on the level
                // being expanded. When that state is finished, every state numbered above it was
                // found from this level, so stateCount - containingLevel - 1 is the size of the
                // next level. Example: 3 start states give containingLevel 3; if their expansion
                // yields states 4 to 7, stateCount is 8 and 8 - 3 - 1 = 4 is recorded.
                if (currentState.StateNumber == containingLevel)
                {
                    levelContents.Add(stateCount - containingLevel - 1);
                    containingLevel = stateCount - 1;
                }
            }

            // the outputted collection of IStateInfo objects is made from the held dictionary of allStates;
            // this sorts it regarding the GraphNumbers of their associated states
            IStateInfo[] sortedStates = new IStateInfo[allStates.Count];
            allStates.Values.CopyTo(sortedStates, 0);
            // The sort uses the IStateInfo ordering, so the list comes back by state number rather
            // than in dictionary order.
            Array.Sort(sortedStates);
            return new List<IStateInfo>(sortedStates);
        }
        
        /// <summary>
        /// Simple accessor to <c>levelContents</c> that returns the number of states on a specified <c>level</c>.
        /// If the states space has not been computed, or the respective level isn't an index of <c>levelContents</c>,
        /// returns 0.
        /// </summary>
        /// <param name="level">The index of the level</param>
        /// <returns>Number of states residing on <c>level</c></returns>
        public int NumberInLevel(int level)
        {
            try
            {
                // Index 0 is the level of start states. Before any computation levelContents is
                // null, and that gives a NullReferenceException, not 0.
                return levelContents[level];
            }
            catch (ArgumentOutOfRangeException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Sets tokens of CPNet for a specified <c>state</c>.
        /// If there were any, removes all the previous marking.
        /// </summary>
        /// <param name="state">A <c>state</c> to be set.</param>
        private void setState(IState state)
        {
            // Only places present in the state are cleared and refilled; any other place keeps its
            // tokens.
            IDictionary<int, Pair<string, IList<string>>> places = state.GetTokenValues();
            IEnumerator<KeyValuePair<int, Pair<string, IList<string>>>> placesEnum = places.GetEnumerator();

            while (placesEnum.MoveNext())
            {
                IMisto currentPlace = CPNet.NajdiMisto(placesEnum.Current.Key);
                // erase all previous marking
                currentPlace.SmazZnacky();

                foreach (string token in placesEnum.Current.Value.second)
                    currentPlace.PridejZnacku(token);
            }
        }

        /// <summary>
        /// Creates an enumerable structure containing actual CPN's tokens using the specified <c>stateFactory</c>
        /// and returns it.
        /// </summary>
        /// <param name="stateFactory">The factory used to create IState object from net's actual marking.</param>
        /// <returns>The marking of the net wrapped inside a IState object.</returns>
        private IState stateSnapshot(IStateFactory stateFactory)
        {
            if (stateFactory == null)
                throw new InvalidOperationException("Can not make states without a specified state factory.");
            // "deep copies" = we use this not to edit the top states
            // of displays as a state modifies within altering of the net
            IList<IMisto> places = new List<IMisto>();
            // The places are copied into a new list; what copy of their tokens is kept depends on
            // MakeState.
            foreach (IMisto place in CPNet.Mista)
                places.Add(place);
            return stateFactory.MakeState(places);
        }
    }
}
